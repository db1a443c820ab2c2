/*
 * Grants a chest and shows its contents. OpenChest fills in the contents, awards the gems, unlocks
 * the character, gives one slow-motion power-up, saves, updates stats and analytics, then shows
 * the popup in place of the mini chest model and shop button. ClaimContents hides the popup and
 * brings those objects back. thisCharacter and numberOfGems carry the contents from PopulateChest
 * to the awarding steps.
 */
using UnityEngine;
using UnityEngine.UI;

public class Chests_Opening : MonoBehaviour
{
    [SerializeField]
    GameObject   chestPopupObj;
    [SerializeField]
    GameObject   chestMiniModelObj;
    [SerializeField]
    GameObject   chestMiniShopObj;
    [SerializeField]
    Image        characterIconImage;
    [SerializeField]
    Text         gemCountText;
    [SerializeField]
    GameObject   stampOfNewness;

    ColorScheme thisCharacter;
    int         numberOfGems;

    public void OpenChest()
    {
        // This must run first: it sets the gem count and character, and it checks whether the
        // character is new before UnlockItem marks it as unlocked.
        PopulateChest();

        Core.GemManager.AwardGems(numberOfGems);
        Core.ShopManager.UnlockItem(thisCharacter);
        // Award Powerups;
        PowerUps.PowerUpsManager.AwardSlowMos(1);
        Core.SaveLoad.SaveGame();
        Core.SaveLoad.SavePlayerData();
        // The chest counter goes up before the analytics call, so the event's numOpened includes
        // this chest.
        Core.PlayerStats.AddChestOpened();
        Core.AnalyticsManager.OpenChest();
        Core.PlayerStats.UpdateUI();

        chestPopupObj.SetActive(true);
        chestMiniModelObj.SetActive(false);
        chestMiniShopObj.SetActive(false);
    }

    public void ClaimContents()
    {
        // Refreshes the gem display as the popup closes.
        Core.GemManager.UpdateUI();
        chestPopupObj.SetActive(false);
        chestMiniModelObj.SetActive(true);
        chestMiniShopObj.SetActive(true);
    }

    void PopulateChest()
    {
        // Every chest holds a fixed 50 gems.
        numberOfGems = 50;
        gemCountText.text = "+" + numberOfGems;

        // The random scheme may already be unlocked. In that case the "new" stamp is hidden and
        // UnlockItem is still called for it.
        thisCharacter = Variables.Color.GetRandomColorScheme();
        if (Core.ShopManager.IsItemUnlocked(thisCharacter))
        {
            stampOfNewness.SetActive(false);
        } else
        {
            stampOfNewness.SetActive(true);
        }
        characterIconImage.sprite = thisCharacter.ShopIconSprite;
    }
}
