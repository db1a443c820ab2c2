using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Chests_LevelUnlocks : MonoBehaviour
{
    [SerializeField]
    Text unlockString;
    [SerializeField]
    List<int> levelsToUnlockOnComplete;

    public int  NextIndexToUnlock { get; private set; }

    public void Load(int index)
    {
        NextIndexToUnlock = index;
        UpdateUI();
    }

    void UpdateUI()
    {
        // Once every entry is used, the text is left as it is.
        if (NextIndexToUnlock < levelsToUnlockOnComplete.Count) unlockString.text = "COMPLETE LEVEL " + levelsToUnlockOnComplete[NextIndexToUnlock];
        Chests.Manager.SetStartScreenChestAnim();
    }

    public bool IsReadyToUnlock()
    {
        // Unlocks once the current level reaches the target level; none is left after the last.
        return NextIndexToUnlock < levelsToUnlockOnComplete.Count && Levels.Manager.CurrentLevel >= levelsToUnlockOnComplete[NextIndexToUnlock];
    }

    public void CheckIfReadyToUnlock()
    {
        UpdateUI();
    }

    public void ChestIsUnlocked()
    {
        // The index is advanced before opening and saving, so the saved game points at the next
        // target.
        NextIndexToUnlock++;
        Chests.Opening.OpenChest();
        UpdateUI();
        Core.SaveLoad.SaveGame();
    }
}
