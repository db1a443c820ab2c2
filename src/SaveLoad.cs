/*
 * Reads each saved value from PlayerPrefs in Start and hands it to the component that owns it.
 * Values are written back in two groups: SaveGame for progress and sound settings, and
 * SavePlayerData for gems, lives, chests, unlocked characters and power-ups. Each group ends in
 * PlayerPrefs.Save, which writes to disk. Start relies on the static access points that are filled
 * in Awake, which Unity runs before any Start.
 */
using UnityEngine;

/// <summary>
/// Keeps the game and the player's data in PlayerPrefs, and loads them into their owners at start.
/// </summary>
public class SaveLoad : MonoBehaviour
{
    void Start()
    {
        Levels.Manager.Load(PlayerPrefs.GetInt("level", 0), PlayerPrefs.GetInt("floor", 0));
        Chests.LevelUnlock.Load(PlayerPrefs.GetInt("chestUnlockIndex", 0));
        // Sound is on until the player turns it off.
        AudioManager.Settings.LoadSettings(PlayerPrefs.GetInt("musicOn", 1) == 1, PlayerPrefs.GetInt("sfxOn", 1) == 1);

        Core.GemManager.Load(PlayerPrefs.GetInt("gems", 0));
        Core.Lives.Load(PlayerPrefs.GetInt("lives", 0));
        Core.PlayerStats.Load(PlayerPrefs.GetInt("chestsOpened", 0));
        foreach (ColorScheme character in Variables.Color.ColorSchemes)
        {
            // Unlocks are found by character name, so after a rename the character reads as
            // locked; Neon, for example, is kept under unlocked_Neon.
            if (PlayerPrefs.GetInt("unlocked_" + character.Name, 0) == 1) Core.ShopManager.UnlockItem(character);
        }
        // A missing key falls back to the counts PowerUpsManager already holds, its new-save
        // values.
        PowerUps.PowerUpsManager.Load(PlayerPrefs.GetInt("slowMos", PowerUps.PowerUpsManager.SlowMos),
                                      PlayerPrefs.GetInt("rapidFires", PowerUps.PowerUpsManager.RapidFires));
    }

    public void SaveGame()
    {
        PlayerPrefs.SetInt("level", Levels.Manager.CurrentLevel);
        PlayerPrefs.SetInt("floor", Levels.Manager.CurrentFloor);
        PlayerPrefs.SetInt("chestUnlockIndex", Chests.LevelUnlock.NextIndexToUnlock);
        PlayerPrefs.SetInt("musicOn", AudioManager.Settings.IsMusicOn ? 1 : 0);
        PlayerPrefs.SetInt("sfxOn", AudioManager.Settings.IsSFXOn ? 1 : 0);
        PlayerPrefs.Save();
    }

    public void SavePlayerData()
    {
        PlayerPrefs.SetInt("gems", Core.GemManager.Gems);
        PlayerPrefs.SetInt("lives", Core.Lives.Count);
        PlayerPrefs.SetInt("chestsOpened", Core.PlayerStats.ChestsOpened);
        foreach (ColorScheme character in Variables.Color.ColorSchemes)
        {
            // Locked characters are written as 0, so every character gets a key on each save.
            PlayerPrefs.SetInt("unlocked_" + character.Name, Core.ShopManager.IsItemUnlocked(character) ? 1 : 0);
        }
        PlayerPrefs.SetInt("slowMos", PowerUps.PowerUpsManager.SlowMos);
        PlayerPrefs.SetInt("rapidFires", PowerUps.PowerUpsManager.RapidFires);
        PlayerPrefs.Save();
    }
}
