// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api), an ad service that is not
// rebuilt: it prints what it is asked. A banner or interstitial loads at once and raises OnAdLoaded;
// an interstitial shown opens and closes; nothing loads the rewarded video.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        /// <summary>
        /// The app id is ignored and nothing is set up, where the real plugin starts the SDK with
        /// it.
        /// </summary>
        public static void Initialize(string appId)
        {
            PlayerLoop.Show("ads: mobile ads initialised");
        }
    }

    public enum AdPosition
    {
        Bottom
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    public class BannerView
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// The ad unit id, size and position are ignored, where the real plugin uses them to
        /// request the banner and place it on screen.
        /// </summary>
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        public void LoadAd(AdRequest request)
        {
            PlayerLoop.Show("ads: banner shown");
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void Hide()
        {
            PlayerLoop.Show("ads: banner hidden");
        }

        public void Destroy()
        {
            PlayerLoop.Show("ads: banner destroyed");
        }
    }

    public class InterstitialAd
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        bool loaded;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            PlayerLoop.Show("ads: interstitial loaded");
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// Show neither checks nor clears loaded, so IsLoaded stays true after a showing, whereas a
        /// real interstitial is used once and must be loaded again.
        /// </summary>
        public void Show()
        {
            PlayerLoop.Show("ads: interstitial shown");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void Destroy()
        {
            loaded = false;
            PlayerLoop.Show("ads: interstitial destroyed");
        }
    }

    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public bool IsLoaded()
        {
            return false;
        }

        /// <summary>
        /// Nothing has loaded, so nothing is shown.
        /// </summary>
        public void Show()
        {
        }
    }
}
