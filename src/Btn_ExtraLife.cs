/*
 * A button that shows a video in exchange for an extra life. A click starts a coroutine that waits
 * up to 8 seconds for the continue video to load. It then shows the video, or awards a life if the
 * video never loaded. ignoreClicks blocks repeat clicks until ShowWatchText runs again.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Btn_ExtraLife : MonoBehaviour, IPointerClickHandler
{
    [SerializeField]
    Text watchText;

    /// <summary>
    /// Set on click and cleared only by ShowWatchText, which runs at Start and on the no-video
    /// path. After a video is shown, clicks stay blocked until something calls ShowWatchText.
    /// </summary>
    bool ignoreClicks;

    void Start()
    {
        ShowWatchText();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (! ignoreClicks)
        {
            ignoreClicks = true;
            StartCoroutine(ShowLifeVideoRoutine());
        }
    }

    public void ShowWatchText()
    {
        watchText.text  = "WATCH";
        ignoreClicks = false;
    }

    IEnumerator ShowLifeVideoRoutine()
    {
        watchText.text = "LOADING...";
        float waited = 0;
        // The wait adds up Time.deltaTime, which is scaled, so with a time scale below 1 the
        // 8-second limit takes longer in real time.
        while (!Core.AdManager.IsContinueVideoLoaded() && waited < 8f)
        {
            waited += Time.deltaTime;
            yield return null;
        }
        if (Core.AdManager.IsContinueVideoLoaded())
        {
            Core.AdManager.ShowExtraLifeVideo();
        } else
        {
            // If no video loaded in time, a life is awarded anyway and the button works again.
            Core.Lives.AwardTenMinuteLife();
            ShowWatchText();
        }
    }
}
