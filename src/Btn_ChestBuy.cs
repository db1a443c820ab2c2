/*
 * Shows the chest price. On a click, if the player has enough gems, it logs the purchase, spends
 * the gems and opens a chest.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Btn_ChestBuy : MonoBehaviour, IPointerClickHandler
{
    [SerializeField]
    Text priceText;

    void Start()
    {
        // The label always shows the configured price, even when the debug one-gem cost is in
        // effect.
        priceText.text = Chests.Manager.ChestPrice.ToString();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        int cost = Chests.Manager.ChestPrice;
        if (Core.DebugSettings.ChestCostIs1Gem) cost = 1;
        if (Core.GemManager.Gems >= cost)
        {
            // Analytics gets the gem total before spending, so it records the balance the purchase
            // started from.
            Core.AnalyticsManager.PurchaseChest(Core.GemManager.Gems);
            Core.GemManager.SpendGems(cost);
            Chests.Opening.OpenChest();
        }
    }
}
