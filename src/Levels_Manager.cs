using UnityEngine;

/// <summary>
/// Counts levels and floors and starts each floor; the last floor painted wins the level.
/// </summary>
public class Levels_Manager : MonoBehaviour
{
    [SerializeField]
    int floorsPerLevel = 3;
    [SerializeField]
    int bulletsPerFloor = 5;

    /// <summary>
    /// Counts from 0, so the player's level 1 is CurrentLevel 0.
    /// </summary>
    public int CurrentLevel { get; private set; }

    /// <summary>
    /// Every floor painted so far, across all levels; the paint colour follows it.
    /// </summary>
    public int CurrentFloor { get; private set; }

    int floorsPaintedThisLevel;

    public void Load(int level, int floor)
    {
        CurrentLevel = level;
        CurrentFloor = floor;
    }

    public void StartLevel()
    {
        floorsPaintedThisLevel = 0;
        StartFloor();
    }

    void StartFloor()
    {
        Core.ColorManager.NextColor();
        Core.BulletManager.NewLevel(bulletsPerFloor);
    }

    /// <summary>
    /// Called when the floor's last bullet is shot.
    /// </summary>
    public void FloorPainted()
    {
        CurrentFloor++;
        floorsPaintedThisLevel++;
        if (floorsPaintedThisLevel < floorsPerLevel)
        {
            StartFloor();
        } else
        {
            Sequences.LevelWin.StartSequence();
        }
    }

    public void NextLevel()
    {
        CurrentLevel++;
    }
}
