/*
 * Plays out a level win as a coroutine: the win sound, the next level, analytics, the end of slow
 * motion, chest unlocks and a save, then after a pause a bullet reset and the front end.
 * IsInRoutine stays true throughout.
 */
using System.Collections;
using UnityEngine;

public class Sequences_LevelWin : MonoBehaviour
{
    [SerializeField]
    GameObject frontEnd;
    [SerializeField]
    float secondsBeforeFrontEnd = 1.5f;

    public bool IsInRoutine { get; private set; }

    public void StartSequence()
    {
        StartCoroutine(LevelWinRoutine());
    }

    IEnumerator LevelWinRoutine()
    {
        IsInRoutine = true;
        AudioManager.LevelWin.PlayLevelComplete();
        // Asked before the level moves on, since it is the won level that may be the boss.
        bool wasBossLevel = Levels.BossLevels.IsBossLevel();
        Levels.Manager.NextLevel();
        Core.AnalyticsManager.WinLevel();
        if (wasBossLevel) Core.AnalyticsManager.BossBeaten();
        if (PowerUps.SlowMo.Active) PowerUps.SlowMo.Cancel();
        Chests.LevelUnlock.CheckIfReadyToUnlock();
        // The save comes before the wait, so the new level is kept even if the game closes during
        // the pause.
        Core.SaveLoad.SaveGame();

        yield return new WaitForSeconds(secondsBeforeFrontEnd);

        Core.BulletManager.Reset();
        frontEnd.SetActive(true);
        Core.InterstitialVideos.TestInterstitial();
        IsInRoutine = false;
    }
}
