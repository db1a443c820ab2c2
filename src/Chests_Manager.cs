/*
 * Holds the chest price and drives the start-screen chest. When Chests.LevelUnlock reports a chest
 * ready, it shows the ready marker and plays the shake clip; otherwise it plays the still clip.
 * Readiness is checked only when SetStartScreenChestAnim is called, so the display changes only at
 * those calls.
 */
using UnityEngine;

public class Chests_Manager : MonoBehaviour
{
    [SerializeField]
    int _chestPrice;
    [SerializeField]
    AnimationClip chestShakeAnimClip;
    [SerializeField]
    AnimationClip chestStillAnimClip;
    [SerializeField]
    Animation     startScreenChestAnimation;
    [SerializeField]
    GameObject startScreenReadyObj;

    public int ChestPrice { get { return _chestPrice; } }

    public void SetStartScreenChestAnim()
    {
        // Readiness is checked again on every call, so this must run after the current level
        // changes for the start screen to reflect it.
        if (Chests.LevelUnlock.IsReadyToUnlock())
        {
            startScreenReadyObj.SetActive(true);
            // Play() with no arguments plays the component's default clip, so setting .clip first
            // is what switches between shaking and still.
            startScreenChestAnimation.clip = chestShakeAnimClip;
            startScreenChestAnimation.Play();
        } else
        {
            startScreenReadyObj.SetActive(false);
            startScreenChestAnimation.clip = chestStillAnimClip;
            startScreenChestAnimation.Play();
        }
    }
}
