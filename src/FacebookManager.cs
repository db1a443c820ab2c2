using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine;

/// <summary>
/// Sends the game's events to Facebook as app events.
/// </summary>
public class FacebookManager : MonoBehaviour
{
    public void ContinueUsed()
    {
        FB.LogAppEvent("continueUsed");
    }

    public void PurchaseIAP(string id, decimal price, string currencyCode)
    {
        FB.LogPurchase(price, currencyCode, new Dictionary<string, object> { { "productId", id } });
    }
}
