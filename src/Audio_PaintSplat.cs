/*
 * Plays the paint-gun sounds: a whoosh and a thud together when firing, one splat picked at random
 * from a list, and single sounds for bad hits and gem pickups. UpdateSpeed keeps every source's
 * pitch tied to the game's time scale.
 */
using System.Collections.Generic;
using UnityEngine;

public class Audio_PaintSplat : MonoBehaviour
{
    [SerializeField]
    List<AudioSource> splatSounds;
    [SerializeField]
    AudioSource fireSound;
    [SerializeField]
    AudioSource thudSound;
    [SerializeField]
    AudioSource badHitSound;
    [SerializeField]
    AudioSource gemCollectSound;

    [SerializeField]
    float whooshSkip = 0.1f;

    [SerializeField]
    float thudskip = 0.2f;

    public void PlayFire()
    {
        // Both fire sounds start together, each skipping its first whooshSkip or thudskip seconds
        // of clip.
        fireSound.time = whooshSkip;
        fireSound.Play();
        thudSound.time = thudskip;
        thudSound.Play();
    }

    public void PlaySplat()
    {
        // The integer overload of Random.Range excludes its upper bound, so any index from 0 to
        // Count - 1 can be chosen.
        splatSounds[Random.Range(0,splatSounds.Count)].Play();
    }

    public void PlayBadHit()
    {
        badHitSound.Play();
    }

    public void PlayCollectGem()
    {
        gemCollectSound.Play();
    }

    /// <summary>
    /// Pitch is not updated on its own, so this must be called again after Time.timeScale changes.
    /// With a time scale of 0.5, every sound plays at half pitch and half speed.
    /// </summary>
    public void UpdateSpeed()
    {
        // Every splat source follows the time scale, since PlaySplat may pick any of them.
        splatSounds.ForEach(splat => splat.pitch = Time.timeScale);
        fireSound.pitch      = Time.timeScale;
        thudSound.pitch      = Time.timeScale;
        badHitSound.pitch    = Time.timeScale;
        gemCollectSound.pitch= Time.timeScale;
    }
}
