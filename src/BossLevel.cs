using UnityEngine;

/// <summary>
/// A level played in its own colour scheme.
/// </summary>
[System.Serializable]
public class BossLevel
{
    [SerializeField]
    int level;
    [SerializeField]
    ColorScheme colorScheme;

    public int Level { get { return level; } }
    public ColorScheme ColorScheme { get { return colorScheme; } }
}
