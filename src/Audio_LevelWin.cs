using UnityEngine;

/// <summary>
/// Plays the level-complete sounds and the main-menu play button sound.
/// </summary>
public class Audio_LevelWin : MonoBehaviour
{
    //Sounds for the level complete
    [SerializeField]
    private AudioSource levelComplete;

    [SerializeField]
    private AudioSource levelComplete2;

    //Sound for the user clicked to play mode in the main menu
    [SerializeField]
    private AudioSource playButtonChange;

    //Play the level complete sound
    public void PlayLevelComplete()
    {
        // Both sources start in the same call, so the two clips play layered.
        levelComplete.Play();
        levelComplete2.Play();
    }

    //Play the button change sound
    public void PlayButtonChange()
    {
        playButtonChange.Play();
    }
}
