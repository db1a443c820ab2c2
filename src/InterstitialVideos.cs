using UnityEngine;

// InterstitialVideos shows the ad after a certain number of seconds have almost passed between
// this and the last ad is shown
public class InterstitialVideos : MonoBehaviour
{
    //Minimum seconds between
    [SerializeField]
    private float timeBetweenInterstitials = 150f;

    //Minimum seconds after game is loaded
    [SerializeField]
    private float timeBeforeFirstInterstitial = 120f;

    //Level to start showing
    [SerializeField]
    private int levelToStartShowing = 3;

    //Timer for the time between
    private float timeSinceLastShow;
    /// <summary>
    /// While false, the wait uses timeBeforeFirstInterstitial; after the first ad it uses
    /// timeBetweenInterstitials.
    /// </summary>
    private bool haveShownFirst;

    public void Start()
    {
        // The first wait counts from when this component starts.
        timeSinceLastShow = Time.time;
        haveShownFirst = false;
    }

    /// <summary>
    /// Test if the interstitial is viable to show, if so show it
    /// </summary>
    public void TestInterstitial()
    {
        // Nothing happens unless an ad is loaded and no-ads is off; calls that return here leave
        // the timer alone.
        if (!Core.AdManager.IsInterstitialLoaded() || Core.AdManager.IsNoAds())
        {
            return;
        }

        // The comparison uses levelToStartShowing - 1, so with 3, ads begin at CurrentLevel 2.
        if (Levels.Manager.CurrentLevel >= levelToStartShowing - 1)
        {
            if (!haveShownFirst)
            {
                // The wait is checked only when TestInterstitial is called. Example with the
                // defaults, starting at Time.time 5: the first ad comes at the first call at 125
                // or later, and if that call is at 125 the next comes at 275 or later.
                if (timeSinceLastShow + timeBeforeFirstInterstitial <= Time.time)
                {
                    Core.AdManager.ShowInterstitial();
                    // The timer resets here even if ShowInterstitial showed nothing.
                    timeSinceLastShow = Time.time;
                    haveShownFirst = true;
                }
            }
            else
            {
                if (timeSinceLastShow + timeBetweenInterstitials <= Time.time)
                {
                    Core.AdManager.ShowInterstitial();
                    timeSinceLastShow = Time.time;
                }
            }
        }
    }
}
