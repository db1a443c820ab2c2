/*
 * Gives the rest of the game static access to the scene's audio components. Awake finds one object
 * of each type with FindObjectOfType. A field stays null if no active object of that type is in
 * the scene, and code that reads these fields before this Awake runs also sees null.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public static Audio_CylinderEffects CylinderEffects;
    public static Audio_EffectFX        EffectFX;
    public static Audio_LevelWin        LevelWin;
    public static Audio_Music           Music;
    public static Audio_PaintSplat      PaintSplat;
    public static Audio_Settings        Settings;

    void Awake()
    {
        CylinderEffects = (Audio_CylinderEffects)FindObjectOfType(typeof(Audio_CylinderEffects));
        EffectFX        = (Audio_EffectFX)FindObjectOfType(typeof(Audio_EffectFX));
        LevelWin        = (Audio_LevelWin)FindObjectOfType(typeof(Audio_LevelWin));
        Music           = (Audio_Music)FindObjectOfType(typeof(Audio_Music));
        PaintSplat      = (Audio_PaintSplat)FindObjectOfType(typeof(Audio_PaintSplat));
        Settings        = (Audio_Settings)FindObjectOfType(typeof(Audio_Settings));
    }
}
