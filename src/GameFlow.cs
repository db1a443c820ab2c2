using UnityEngine;

/// <summary>
/// Takes the player from the front end into a level.
/// </summary>
public class GameFlow : MonoBehaviour
{
    [SerializeField]
    GameObject frontEnd;

    void Start()
    {
        // The first character is the standard colour scheme that EnterLevel goes back to.
        Core.ColorManager.SetColorScheme(Variables.Color.ColorSchemes[0], false);
    }

    public void StartGame()
    {
        AudioManager.LevelWin.PlayButtonChange();
        frontEnd.SetActive(false);
        Core.AnalyticsManager.ResetContinues();
        Core.AnalyticsManager.StartGame();
        Core.ColorManager.EnterLevel();
        Levels.Manager.StartLevel();
    }
}
