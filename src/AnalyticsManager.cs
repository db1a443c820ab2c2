/*
 * Sends Unity Analytics custom events for level starts, wins and failures, chest openings and
 * purchases, continues, extra lives and slow-motion purchases. Each method builds a new parameter
 * dictionary and passes it to Analytics.CustomEvent. Level numbers are read from
 * Levels.Manager.CurrentLevel when the event is sent. The only state kept here is the continue
 * counter: ContinueUsed raises it, WinLevel reports it and ResetContinues clears it. ContinueUsed
 * and PurchaseIAP also pass the same event on to Core.FacebookManager.
 */
using UnityEngine;
using UnityEngine.Analytics;


public class AnalyticsManager : MonoBehaviour
{
    /// <summary>
    /// Only ResetContinues sets this back to zero, so the count covers every continue since the
    /// last reset.
    /// </summary>
    public int ContinuesThisLevel { get; private set; }

    public void ResetContinues()
    {
        ContinuesThisLevel = 0;
    }

    public void StartGame()
    {
        string eventName = "startLevel";
        System.Collections.Generic.Dictionary<string,object> eventData = new System.Collections.Generic.Dictionary<string, object>();
        eventData.Add("level", Levels.Manager.CurrentLevel);

        Analytics.CustomEvent(eventName, eventData);
    }

    public void WinLevel()
    {
        string eventName = "winLevel";
        System.Collections.Generic.Dictionary<string, object> eventData = new System.Collections.Generic.Dictionary<string, object>();
        // Reports one less than CurrentLevel. For example, with CurrentLevel at 6 the event says
        // level 5. This matches the level just won only if the level counter has already moved on
        // when this is called.
        eventData.Add("level", Levels.Manager.CurrentLevel - 1);
        eventData.Add("continues", ContinuesThisLevel);

        Analytics.CustomEvent(eventName, eventData);
    }

    public void FailLevel()
    {
        string eventName = "failLevel";
        System.Collections.Generic.Dictionary<string, object> eventData = new System.Collections.Generic.Dictionary<string, object>();
        eventData.Add("level", Levels.Manager.CurrentLevel);
        Analytics.CustomEvent(eventName, eventData);
    }

    public void OpenChest()
    {
        string eventName = "openChest";
        System.Collections.Generic.Dictionary<string, object> eventData = new System.Collections.Generic.Dictionary<string, object>();
        // Chests_Opening calls PlayerStats.AddChestOpened just before this, so the count includes
        // the chest being opened.
        eventData.Add("numOpened", Core.PlayerStats.ChestsOpened);
        Analytics.CustomEvent(eventName, eventData);
    }

    public void PurchaseChest(int gemsBeforePurchase)
    {
        string eventName = "purchaseChest";
        System.Collections.Generic.Dictionary<string, object> eventData = new System.Collections.Generic.Dictionary<string, object>();
        eventData.Add("gemsBefore", gemsBeforePurchase);
        Analytics.CustomEvent(eventName, eventData);
    }

    public void BossBeaten()
    { 
        string eventName = "bossBeaten";
        System.Collections.Generic.Dictionary<string, object> eventData = new System.Collections.Generic.Dictionary<string, object>();
        // Uses the same minus-one level as WinLevel.
        eventData.Add("level", Levels.Manager.CurrentLevel - 1);
        Analytics.CustomEvent(eventName, eventData);
    }

    public void ContinueUsed()
    {
        // The counter goes up before the event is built, so the first continue reports
        // usedThisGame as 1.
        ContinuesThisLevel++;
        string eventName = "continueUsed";
        System.Collections.Generic.Dictionary<string, object> eventData = new System.Collections.Generic.Dictionary<string, object>();
        eventData.Add("level", Levels.Manager.CurrentLevel);
        eventData.Add("usedThisGame", ContinuesThisLevel);
        Analytics.CustomEvent(eventName, eventData);

        Core.FacebookManager.ContinueUsed();
    }

    public void LifeGained()
    {
        string eventName = "lifeGained";
        System.Collections.Generic.Dictionary<string, object> eventData = new System.Collections.Generic.Dictionary<string, object>();
        eventData.Add("level", Levels.Manager.CurrentLevel);
        Analytics.CustomEvent(eventName, eventData);
    }

    public void SlowMosBought(int gemsBeforePurchase)
    {
        string eventName = "slowMosBought";
        System.Collections.Generic.Dictionary<string, object> eventData = new System.Collections.Generic.Dictionary<string, object>();
        eventData.Add("level", Levels.Manager.CurrentLevel);
        eventData.Add("gemsBefore", gemsBeforePurchase);
        Analytics.CustomEvent(eventName, eventData);
    }

    public void PurchaseIAP(string id, decimal price, string currencyCode)
    {
        // In-app purchases are sent as a transaction, not as a custom event.
        Analytics.Transaction(id, price, currencyCode);
        Core.FacebookManager.PurchaseIAP(id, price, currencyCode);
    }
}
