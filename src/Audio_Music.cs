using UnityEngine;

// Holds all music in thegame and overclocks them all
public class Audio_Music : MonoBehaviour
{
    //The in-game music theme
    [SerializeField]
    private AudioSource musicSource;

    //Sets effects speeds based on game speed
    public void UpdateSpeed()
    {
        AudioManager.PaintSplat.UpdateSpeed();
        AudioManager.EffectFX.UpdateSpeed();
        // Pitch follows the time scale, so a timeScale of 0.5 plays the music at half pitch and
        // half speed.
        musicSource.pitch = Time.timeScale;
    }
}
