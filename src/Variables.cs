using UnityEngine;

/// <summary>
/// Static access point for the game's tuning variables, filled in Awake.
/// </summary>
public class Variables : MonoBehaviour
{
    public static Variables_Color Color;

    void Awake()
    {
        Color = (Variables_Color)FindObjectOfType(typeof(Variables_Color));
    }
}
