using GoogleMobileAds.Api;
using System;
using UnityEngine;

// Ads_Interstitial Creates, loads, shows, and handles the interstitial ad
public class Ads_Interstitial
{
    InterstitialAd interstitial;

    /// <summary>
    /// Instaniates, loads, and assigns methods to handle events for the Interstitial Ad
    /// </summary>
    public Ads_Interstitial()
    {
        // Loading starts in the constructor, so an instance is loading or loaded from creation;
        // IsLoaded tells when Show can work.
        interstitial = new InterstitialAd(Core.AdManager.AdUnitID_Interstitial);
        // Called when an ad request has successfully loaded.
        interstitial.OnAdLoaded += HandleOnAdLoaded;
        // Called when an ad request failed to load.
        interstitial.OnAdFailedToLoad += HandleOnAdFailedToLoad;
        // Called when an ad is clicked.
        interstitial.OnAdOpening += HandleOnAdOpened;
        // Called when the user returned from the app after an ad click.
        interstitial.OnAdClosed += HandleOnAdClosed;
        // Called when the ad click caused the user to leave the application.
        interstitial.OnAdLeavingApplication += HandleOnAdLeftApplication;
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        interstitial.LoadAd(request);
    }

    /// <summary>
    /// Returns if the interstial ad is loaded or not
    /// </summary>
    /// <returns></returns>
    public bool IsLoaded()
    {
        return interstitial.IsLoaded();
    }

    /// <summary>
    /// Displays the interstitial
    /// </summary>
    public void Show()
    {
        // Callers check IsLoaded first. Each instance is shown once and then replaced on close.
        interstitial.Show();
    }

    public void HandleOnAdLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLoaded event received");
    }

    /// <summary>
    /// A failed load is only logged and not retried here, so IsLoaded stays false for this
    /// instance.
    /// </summary>
    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("HandleFailedToReceiveAd event received with message: "
                            + args.Message);
    }

    public void HandleOnAdOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdOpened event received");
    }

    public void HandleOnAdClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosed event received");

        // Closing destroys this shown ad and asks AdManager for a new, loaded instance. AdManager
        // skips this once no-ads is bought, and then this instance stays in place, destroyed.
        interstitial.Destroy();
        Core.AdManager.NewInterstitial();
    }

    public void HandleOnAdLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLeftApplication event received");
    }
}
