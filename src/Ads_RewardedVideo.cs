using GoogleMobileAds.Api;
using System;
using UnityEngine;

// Ads_RewardedVideo Creates, loads, shows, handles events, and allow time to pass to hand out rewards for the video ad
public class Ads_RewardedVideo
{
    //Is the video for continueing or extra lives
    private bool isContinue;

    //The rewarded video
    private RewardBasedVideoAd rewardBasedVideo;

    //Make sure events don't duply give reward
    private bool rewardProcessed = false;

    //if used to make sure events don't duply
    private bool videoClosed = false;

    /// <summary>
    /// Instaniates, loads, and assigns methods to handle events for the video
    /// </summary>
    public Ads_RewardedVideo()
    {
        // Instance is the plugin's shared rewarded-video object, not one per Ads_RewardedVideo.
        rewardBasedVideo = RewardBasedVideoAd.Instance;

        // Called when a reward based video ad has finished loading.
        rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        // Called when a reward based video ad has failed to load.
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        // Called when a reward based video ad opens.
        rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
        // Called when a reward based video ad starts playing.
        rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
        // Called when the user should be rewarded for watching a video.
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        // Called when the reward based video ad has been closed.
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        // Called when the ad click caused the user to leave the application.
        rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;

        AdRequest request = new AdRequest.Builder().Build();
        // isContinue is still false here, because Show has not been called yet.
        Debug.Log("ADREQUEST: IsContinue = " + isContinue);
    }

    /// <summary>
    /// Returns if the video is loaded or not
    /// </summary>
    /// <returns></returns>
    public bool IsLoaded()
    {
        return rewardBasedVideo.IsLoaded();
    }

    /// <summary>
    /// Shows the video to the user
    /// </summary>
    public void Show(bool isForContinue)
    {
        // This must be set before Show, since the failed, started and rewarded handlers branch on
        // it.
        isContinue = isForContinue;
        rewardBasedVideo.Show();
    }

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);

        // A failed load grants the same thing as a rewarded video: a continue or a ten-minute
        // life, then the popup text is refreshed.
        if (isContinue)
        {
            Core.AnalyticsManager.ContinueUsed();
            Sequences.LevelLose.ContinueLevel();
            Core.AdManager.ShowContinueText();
        }
        else
        {
            Core.AnalyticsManager.LifeGained();
            Core.Lives.AwardTenMinuteLife();
            Core.AdManager.ShowExtraLifeText();
        }
        Core.AdManager.NewContinueVideo();
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        Debug.Log("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        Debug.Log("HandleRewardBasedVideoStarted event received");
        Debug.Log("ADSTARTED: IsContinue = " + isContinue);
        // The popup text is refreshed when playback starts, before any reward arrives.
        if (isContinue)
        {
            Core.AdManager.ShowContinueText();
        }
        else
        {
            Core.AdManager.ShowExtraLifeText();
        }
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        // The flag is never reset, so only the first close on this instance goes on.
        if (!videoClosed)
        {
            videoClosed = true;
            Core.AdManager.NewContinueVideo();
        }
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        // rewardProcessed is never reset, so one instance rewards at most once.
        if (!rewardProcessed)
        {
            rewardProcessed = true;

            // Type and Amount are only logged; what is granted depends only on isContinue.
            string type = args.Type;
            double amount = args.Amount;
            Debug.Log("HandleRewardBasedVideoRewarded event received for "
                        + amount.ToString() + " " + type);

            if (isContinue)
            {
                Core.AnalyticsManager.ContinueUsed();
                Sequences.LevelLose.ContinueLevel();
            }
            else
            {
                Core.AnalyticsManager.LifeGained();
                Core.Lives.AwardTenMinuteLife();
            }
        }
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        Debug.Log("HandleRewardBasedVideoLeftApplication event received");
    }
}
