using GoogleMobileAds.Api;
using UnityEngine;

// Ads_Banner Creates, shows, and handles the BannerAd
public class Ads_Banner : MonoBehaviour
{
    //The BannerAd
    private BannerView bannerView;

    /// <summary>
    /// Instaniates, loads, and assigns methods to handle events for the BannerAd
    /// </summary>
    public Ads_Banner()
    {
        // The unit ID is read through Core.AdManager, so the test or live choice is fixed when
        // this banner is made. The banner uses a smart size docked at the bottom.
        bannerView = new BannerView(Core.AdManager.AdUnitID_Banner, AdSize.SmartBanner, AdPosition.Bottom);
        // Called when an ad request has successfully loaded.
        bannerView.OnAdLoaded += HandleOnAdLoaded;
        // Called when an ad request failed to load.
        bannerView.OnAdFailedToLoad += HandleOnAdFailedToLoad;
        // Called when an ad is clicked.
        bannerView.OnAdOpening += HandleOnAdOpened;
        // Called when the user returned from the app after an ad click.
        bannerView.OnAdClosed += HandleOnAdClosed;
        // Called when the ad click caused the user to leave the application.
        bannerView.OnAdLeavingApplication += HandleOnAdLeftApplication;
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
    }

    /// <summary>
    /// The handlers only log. A failed load is not retried here, so this banner stays empty.
    /// </summary>
    public void HandleOnAdLoaded(object sender, System.EventArgs args)
    {
        Debug.Log("Ad Loaded");
    }

    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log("HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleOnAdOpened(object sender, System.EventArgs args)
    {
        Debug.Log("HandleAdOpened event received");
    }

    public void HandleOnAdClosed(object sender, System.EventArgs args)
    {
        Debug.Log("HandleAdClosed event received");
    }

    public void HandleOnAdLeftApplication(object sender, System.EventArgs args)
    {
        Debug.Log("HandleAdLeftApplication event received");
    }

    /// <summary>
    /// Stop/destroy the banner
    /// </summary>
    public void Stop()
    {
        // The banner is hidden before it is destroyed; after Destroy this view must not be used
        // again.
        bannerView.Hide();
        bannerView.Destroy();
    }
}
