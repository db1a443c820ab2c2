using UnityEngine;

/// <summary>
/// Switches for testing a build; all off in a normal game.
/// </summary>
public class DebugSettings : MonoBehaviour
{
    public bool IgnoreNoAds;
    public bool ChestCostIs1Gem;
    public bool OneBulletPerFloor;
}
