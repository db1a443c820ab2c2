using UnityEngine;

/// <summary>
/// Static access point for the level components, filled in Awake.
/// </summary>
public class Levels : MonoBehaviour
{
    public static Levels_Manager     Manager;
    public static Levels_BossLevels  BossLevels;

    void Awake()
    {
        Manager    = (Levels_Manager)FindObjectOfType(typeof(Levels_Manager));
        BossLevels = (Levels_BossLevels)FindObjectOfType(typeof(Levels_BossLevels));
    }
}
