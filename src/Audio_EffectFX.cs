using UnityEngine;

// Sound effects for slowmo and a multiplier to be called on upon game speed change
public class Audio_EffectFX : MonoBehaviour
{
    //Sound effect applied if key is pressed
    public AudioSource slowMoActivate;

    //Play the  slowmo sound
    public void PlaySlowMoFX()
    {
        slowMoActivate.Play();
    }

    /// <summary>
    /// Called from Audio_Music.UpdateSpeed on every speed change; it has no effect.
    /// </summary>
    public void UpdateSpeed()
    {
        
    }
}
