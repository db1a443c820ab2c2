using UnityEngine;
using UnityEngine.Advertisements;

// Ads_UnityRewarded creates, shows, and handles UnityAd it's RewardedVideo
public class Ads_UnityRewarded
{
    //Make sure multiple rewards don't get passed out
    private bool rewardHandled = false;

    //is the video for continue
    private bool isContinue = false;

    /// <summary>
    /// Creates the Ads_Unity Object then initializes it for Unity
    /// </summary>
    public Ads_UnityRewarded()
    {
        // A new instance starts unhandled. AdManager replaces the instance after each result,
        // which is how the next video can reward again; Unity Ads is initialised only once.
        rewardHandled = false;
        if (!Advertisement.isInitialized) Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
    }

    /// <summary>
    /// Returns if the ad is ready(loaded) yet or not
    /// </summary>
    /// <returns></returns>
    public bool IsReady()
    {
        // "rewardedVideo" is the placement ID and must match the one passed to Show.
        return Advertisement.IsReady("rewardedVideo");
    }

    /// <summary>
    /// Show/display the video
    /// </summary>
    /// <param name="isContinueVideo"></param>
    public void ShowRewardedVideo(bool isContinueVideo)
    {
        // This is stored before Show because the result callback reads it to choose continue or
        // extra life.
        isContinue = isContinueVideo;
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;

        Advertisement.Show("rewardedVideo", options);
    }

    /// <summary>
    /// Handle failed, skipped, and passed events
    /// </summary>
    /// <param name="result"></param>
    private void HandleShowResult(ShowResult result)
    {
        // Every result branch is guarded by rewardHandled, so only the first callback on an
        // instance acts.
        if (result == ShowResult.Finished)
        {
            if (!rewardHandled)
            {
                rewardHandled = true;
                // AdManager's instance is replaced first; this object still finishes the branch
                // using its own isContinue.
                Core.AdManager.NewContinueUnity();

                if (isContinue)
                {
                    Core.AnalyticsManager.ContinueUsed();
                    Core.AdManager.ShowContinueText();
                    Sequences.LevelLose.ContinueLevel();
                }
                else
                {
                    Core.AnalyticsManager.LifeGained();
                    Core.Lives.AwardTenMinuteLife();
                    Core.AdManager.ShowExtraLifeText();
                }
            }
        }
        else if (result == ShowResult.Skipped)
        {
            // A skip grants no reward and only restores the popup text.
            if (!rewardHandled)
            {
                Core.AdManager.NewContinueUnity();
                rewardHandled = true;
                Debug.LogWarning("Video was skipped - Do NOT reward the player");
                if (isContinue)
                {
                    Core.AdManager.ShowContinueText();
                }
                else
                {
                    Core.AdManager.ShowExtraLifeText();
                }
            }
        }
        else if (result == ShowResult.Failed)
        {
            // A failed show grants the reward as if the video had finished, but makes no analytics
            // call.
            if (!rewardHandled)
            {
                Core.AdManager.NewContinueUnity();
                rewardHandled = true;
                Debug.LogError("Video failed to show");
                if (isContinue)
                {
                    Sequences.LevelLose.ContinueLevel();
                    Core.AdManager.ShowContinueText();
                }
                else
                {
                    Core.Lives.AwardTenMinuteLife();
                    Core.AdManager.ShowExtraLifeText();
                }
            }
        }
    }
}
