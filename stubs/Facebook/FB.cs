// Stand-in for Facebook's Unity SDK (Facebook.Unity), used only for app events: it prints what it
// is asked to log.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Facebook.Unity
{
    public static class FB
    {
        public static void LogAppEvent(string logEvent)
        {
            PlayerLoop.Show("facebook " + logEvent);
        }

        public static void LogPurchase(decimal logPurchase, string currency, Dictionary<string, object> parameters)
        {
            PlayerLoop.Show("facebook purchase " + logPurchase + " " + currency + " " + string.Join(", ", parameters.Select(pair => pair.Key + "=" + pair.Value)));
        }
    }
}
