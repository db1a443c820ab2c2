/*
 * Gives the rest of the game static access to the three chest components, found with
 * FindObjectOfType in Awake. Each field is null before Awake runs or if no active object of that
 * type exists.
 */
using UnityEngine;

public class Chests : MonoBehaviour
{
    public static Chests_LevelUnlocks  LevelUnlock;
    public static Chests_Manager       Manager;
    public static Chests_Opening       Opening;

    void Awake()
    {
        LevelUnlock = (Chests_LevelUnlocks)FindObjectOfType(typeof(Chests_LevelUnlocks));
        Manager     = (Chests_Manager)FindObjectOfType(typeof(Chests_Manager));
        Opening     = (Chests_Opening)FindObjectOfType(typeof(Chests_Opening));
    }
}
