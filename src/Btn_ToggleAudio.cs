/*
 * Flips either the music or the sound-effects setting, as chosen by isMusicToggle. Audio_Settings
 * then updates the mixer and the off markers.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Btn_ToggleAudio : MonoBehaviour, IPointerClickHandler
{
    [SerializeField]
    bool isMusicToggle;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (isMusicToggle)
        {
            AudioManager.Settings.ToggleMusic();
        } else
        {
            AudioManager.Settings.ToggleSFX();
        }
    }
}
