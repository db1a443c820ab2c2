using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps which characters the player has unlocked.
/// </summary>
public class ShopManager : MonoBehaviour
{
    List<ColorScheme> unlockedItems = new List<ColorScheme>();

    public void UnlockItem(ColorScheme item)
    {
        if (! IsItemUnlocked(item)) unlockedItems.Add(item);
    }

    public bool IsItemUnlocked(ColorScheme item)
    {
        return unlockedItems.Contains(item);
    }
}
