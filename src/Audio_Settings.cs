/*
 * Keeps on/off flags for music and sound effects and applies them to the mixer's musicVol and
 * sfxVol parameters. It also shows an "off" marker object for each muted channel. Every change,
 * whether loaded or toggled, goes through SetVolumes, so the mixer and the markers always match
 * the flags.
 */
using UnityEngine;
using UnityEngine.Audio;

public class Audio_Settings : MonoBehaviour
{
    [SerializeField]
    AudioMixer masterMixer;
    /// <summary>
    /// These are the mixer values used when a channel is on.
    /// </summary>
    [SerializeField]
    float musicVolume = 3;
    [SerializeField]
    float sfxVolume = 6;
    [SerializeField]
    GameObject musicOffGroup;
    [SerializeField]
    GameObject sfxOffGroup;

    public bool IsMusicOn { get; private set; }
    public bool IsSFXOn   { get; private set; }

    /// <summary>
    /// Until this is first called, both flags are false and the mixer has not been touched.
    /// </summary>
    public void LoadSettings(bool music, bool sfx)
    {
        IsMusicOn = music;
        IsSFXOn   = sfx;
        SetVolumes();
    }

    public void ToggleMusic()
    {
        IsMusicOn = ! IsMusicOn;
        SetVolumes();
    }

    public void ToggleSFX()
    {
        IsSFXOn = ! IsSFXOn;
        SetVolumes();
    }

    void SetVolumes()
    {
        if (IsMusicOn)
        {
            masterMixer.SetFloat("musicVol", musicVolume);
        } else
        {
            // -80 is the lowest level a Unity mixer volume goes to, which silences the group.
            masterMixer.SetFloat("musicVol", -80);
        }

        if (IsSFXOn)
        {
            masterMixer.SetFloat("sfxVol", sfxVolume);
        } else
        {
            masterMixer.SetFloat("sfxVol", -80);
        }

        musicOffGroup.SetActive(! IsMusicOn);
        sfxOffGroup.SetActive(!IsSFXOn);
    }
}
