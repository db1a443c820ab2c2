/*
 * Slows game time to slowTimeScale, 0.5 by default, and has the music follow the new speed; Cancel
 * brings time back to normal.
 */
using UnityEngine;

public class PowerUps_SlowMo : MonoBehaviour
{
    [SerializeField]
    float slowTimeScale = 0.5f;

    public bool Active { get; private set; }

    public void Activate()
    {
        Active = true;
        Time.timeScale = slowTimeScale;
        AudioManager.Music.UpdateSpeed();
        AudioManager.EffectFX.PlaySlowMoFX();
    }

    public void Cancel()
    {
        Active = false;
        Time.timeScale = 1;
        AudioManager.Music.UpdateSpeed();
    }
}
