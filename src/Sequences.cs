using UnityEngine;

/// <summary>
/// Static access point for the level sequences, filled in Awake.
/// </summary>
public class Sequences : MonoBehaviour
{
    public static Sequences_LevelLose  LevelLose;
    public static Sequences_LevelWin   LevelWin;

    void Awake()
    {
        LevelLose = (Sequences_LevelLose)FindObjectOfType(typeof(Sequences_LevelLose));
        LevelWin  = (Sequences_LevelWin)FindObjectOfType(typeof(Sequences_LevelWin));
    }
}
