using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The try-again popup; tapping it asks for a continue video.
/// </summary>
public class TryAgainPopup : MonoBehaviour, IPointerClickHandler
{
    [SerializeField]
    Text continueText;

    /// <summary>
    /// Stays set after a tap so repeat taps don't start a second load; LoadingVideoIsDoneAndReenable
    /// clears it.
    /// </summary>
    bool ignoreClicks;

    void Start()
    {
        LoadingVideoIsDoneAndReenable();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (! ignoreClicks)
        {
            ignoreClicks = true;
            StartCoroutine(ShowContinueVideoRoutine());
        }
    }

    public void LoadingVideoIsDoneAndReenable()
    {
        continueText.text = "CONTINUE";
        ignoreClicks = false;
    }

    IEnumerator ShowContinueVideoRoutine()
    {
        continueText.text = "LOADING...";
        // Waits at most 8 seconds for the video to load.
        float waited = 0;
        while (!Core.AdManager.IsContinueVideoLoaded() && waited < 8f)
        {
            waited += Time.deltaTime;
            yield return null;
        }
        if (Core.AdManager.IsContinueVideoLoaded())
        {
            Core.AdManager.ShowContinueVideo();
        } else
        {
            // If no video loaded in time, the player continues anyway.
            Sequences.LevelLose.ContinueLevel();
            LoadingVideoIsDoneAndReenable();
        }
    }
}
