// Stand-in for the Unity engine's audio mixer (UnityEngine.Audio) and for Unity's services:
// Analytics, Ads (UnityEngine.Advertisements) and, only so a using compiles, In-App Purchasing.
// Each prints what it is asked. A video is ready and finishes unless a test sets Ready or Result.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        public bool SetFloat(string name, float value)
        {
            PlayerLoop.Show("mixer " + name + " = " + value);
            return true;
        }
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            PlayerLoop.Show("analytics " + customEventName + " " + string.Join(", ", eventData.Select(pair => pair.Key + "=" + pair.Value)));
        }

        public static void Transaction(string productId, decimal amount, string currency)
        {
            PlayerLoop.Show("analytics transaction " + productId + " " + amount + " " + currency);
        }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        /// <summary>
        /// Whether a video is ready, and how the next one ends; a test may set them.
        /// </summary>
        public static bool Ready = true;
        public static ShowResult Result = ShowResult.Finished;

        public static bool isInitialized { get; internal set; }

        public static void Initialize(string gameId)
        {
            isInitialized = true;
            PlayerLoop.Show("ads: Unity Ads initialised");
        }

        public static bool IsReady(string placementId)
        {
            return Ready;
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            PlayerLoop.Show("ads: video " + placementId + " shown, " + Result);
            showOptions.resultCallback(Result);
        }
    }
}

namespace UnityEngine.Purchasing
{
    // Nothing of In-App Purchasing is called; this type only gives the namespace a member.
    internal static class Purchasing
    {
    }
}
