using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Lets a method be tagged as a callback from native code by naming a type; the type argument is
/// accepted and not stored.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
    public MonoPInvokeCallbackAttribute(System.Type type)
    {
    }
}

// AdManager InitsAndHandles the BannerAd, InterstitialAd, and RewardedVideoAd and gives access to external objects
public class AdManager : MonoBehaviour
{
    //For testing Ads use test ids
    [SerializeField]
    private bool useTestAds = true;

    //Access objects to enable/disable/change
    [SerializeField]
    private TryAgainPopup tryAgainPopup;

    [SerializeField]
    private Btn_ExtraLife extraLifePopup;

    [SerializeField]
    private GameObject noAdsPurchaseButton;

    /// <summary>
    /// Once set to true this class never sets it back to false; it gates banner and interstitial
    /// creation and the interstitial show.
    /// </summary>
    private bool noAds = false;

    //AdMob's AppID for ADMOB (Android)
    private const string adMobAppId_Android = "YOUR_ADMOB_APP_ID";

    //Banner ID for ADMOB (Android)
    private const string bannerAdUnitId_Android = "YOUR_BANNER_AD_UNIT_ID";

    //Interstitial ID for ADMOB (Android)
    private const string interstitialAdUnitID_Android = "YOUR_INTERSTITIAL_AD_UNIT_ID";

    //Holds the banner ad
    private Ads_Banner adsBanner;

    //Holds the interstitial ad
    private Ads_Interstitial adsInterstitial;

    //Ad for continue video or gaining extra lives
    private Ads_UnityRewarded adsContinueUnity;

    /// <summary>
    /// Update the adunitid for android to be upon call
    /// </summary>
    public string AdUnitID_Interstitial
    {
        get
        {
            // The flag is read on every access, so each new ad instance picks its unit at the
            // moment it is created.
            if (useTestAds)
            {
                return "ca-app-pub-3940256099942544/1033173712"; //Test - This is Googles adunitid -This unit will ALWAYS send test ads
            }
            return interstitialAdUnitID_Android;
        }
    }

    /// <summary>
    /// Update the adunitid for android to be upon call
    /// </summary>
    public string AdUnitID_Banner
    {
        get
        {
            if (useTestAds)
            {
                return "ca-app-pub-3940256099942544/6300978111"; //Test - This is Googles adunitid -This unit will ALWAYS send test ads
            }
            return bannerAdUnitId_Android;
        }
    }


    // Use this for initialization
    void Start()
    {
        //Set AdMob App ID to choose which Admob account to take revenue
        string appId = adMobAppId_Android;

        //Initialize the API
        GoogleMobileAds.Api.MobileAds.Initialize(appId);

        //Init the ads
        NewBanner();
        // The banner and interstitial are created after Initialize; both are skipped when noAds is
        // already true.
        NewInterstitial();
        NewContinueUnity();
    }

    /// <summary>
    /// Returns true or false if the video is ready
    /// </summary>
    /// <returns></returns>
    public bool IsContinueVideoLoaded()
    {
        // Valid only after Start, since the rewarded instance is created there.
        return adsContinueUnity.IsReady();
    }


    /// <summary>
    /// Shows the continue video if ready
    /// </summary>
    public void ShowContinueVideo()
    {
        // When no video is ready the call does nothing and no popup text is changed, so callers
        // check IsContinueVideoLoaded first.
        if (adsContinueUnity.IsReady())
        {
            adsContinueUnity.ShowRewardedVideo(true); //true as continue
        }
    }

    /// <summary>
    /// Shows the extra life video if ready
    /// </summary>
    public void ShowExtraLifeVideo()
    {
        if (adsContinueUnity.IsReady())
        {
            adsContinueUnity.ShowRewardedVideo(false); //false as not continue
        }
    }

    /// <summary>
    /// Returns if the interstitial ad is loaded or not
    /// </summary>
    /// <returns></returns>
    public bool IsInterstitialLoaded()
    {
        // Valid only after Start, since the interstitial instance is created there.
        return adsInterstitial.IsLoaded();
    }

    /// <summary>
    /// true or false if the user has bought no ads
    /// </summary>
    /// <returns></returns>
    public bool IsNoAds()
    {
        return noAds;
    }

    /// <summary>
    /// Shows the interstitial ad if the user hasn't bought noads
    /// </summary>
    public void ShowInterstitial()
    {
        // While noAds is true the loaded interstitial is kept but never shown.
        if (!noAds)
        {
            adsInterstitial.Show();
        }
        else
        {
            //Dont show because user has bought no ads
        }
    }

    /// <summary>
    /// Deprecated - use UnityRewarded
    /// </summary>
    public void NewContinueVideo()
    {
    }

    /// <summary>
    /// Instantiates and loads a new interstitial ad
    /// </summary>
    public void NewInterstitial()
    {
        // Called again each time an interstitial closes, so a fresh one is loaded; after no-ads is
        // bought the last instance is left as it is.
        if (!noAds)
        {
            adsInterstitial = new Ads_Interstitial();
        }
    }

    /// <summary>
    /// Instantiates a new unity ads rewarded video 
    /// </summary>
    public void NewContinueUnity()
    {
        // Recreated after every show result, so each video starts with a fresh one-shot reward
        // flag.
        adsContinueUnity = new Ads_UnityRewarded();
    }

    /// <summary>
    /// Instantiates and loads a new banner ad
    /// </summary>
    public void NewBanner()
    {
        if (!noAds)
        {
            adsBanner = new Ads_Banner();
        }
    }

    /// <summary>
    /// Sets variables for the app if the user has bought noads
    /// </summary>
    public void SetNoAds()
    {
        // Runs at most once, and repeated calls are ignored. When Core.DebugSettings.IgnoreNoAds
        // is set, the purchase leaves ads running.
        if (!noAds && !Core.DebugSettings.IgnoreNoAds)
        {
            noAds = true;
            // The purchase button is removed after the flag is set, so it is not offered again.
            Destroy(noAdsPurchaseButton);
            // Only the banner is stopped here; interstitials are held back by the noAds checks in
            // ShowInterstitial and NewInterstitial.
            adsBanner.Stop();
        }

    }

    /// <summary>
    /// Fills the continue text and allows the continue text button to be clicked
    /// </summary>
    public void ShowContinueText()
    {
        // Restores the continue button after the rewarded video flow has ended.
        tryAgainPopup.LoadingVideoIsDoneAndReenable();
    }

    /// <summary>
    /// Fills the extralife text with the right messages
    /// </summary>
    public void ShowExtraLifeText()
    {
        extraLifePopup.ShowWatchText();
    }
}
