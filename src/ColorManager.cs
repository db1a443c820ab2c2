/*
 * Manages the game's colours. A colour scheme sets the background texture and fog colour; boss
 * schemes are applied without replacing the remembered standard scheme. Separately, a paint colour
 * is worked out for each floor by blending neighbouring entries of Variables.Color.ColorList. That
 * colour is written into the shared paint materials and into a new material copy for the next
 * level.
 */
using UnityEngine;

public class ColorManager : MonoBehaviour
{
    public ColorScheme ActiveColorScheme { get; private set; }

    [SerializeField]
    Material baseMaterial;
    [SerializeField]
    Material paintBallMat;
    [SerializeField] 
    Material paintSplatParticles;
    [SerializeField]
    Material backgroundMat;
    [SerializeField]
    SpriteRenderer fogGradientSprite;

    Color currentColor;

    /// <summary>
    /// Remembers the last non-boss scheme, so EnterLevel can return to it after a boss level.
    /// </summary>
    ColorScheme standardColorScheme;

    public void SetColorScheme(ColorScheme colorScheme, bool isBossLevel)
    {
        if (!isBossLevel) standardColorScheme = colorScheme;
        ActiveColorScheme = colorScheme;
        // The bad-hit material's colour is reset from Variables each time a scheme is applied.
        badHitMaterial.color = Variables.Color.BadHitColor;
        backgroundMat.mainTexture = colorScheme.BackgroundTexture;
        fogGradientSprite.color = colorScheme.FogGradientColor;
    }

    public void EnterLevel()
    {
        if (Levels.BossLevels.IsBossLevel())
        {
            SetColorScheme(Levels.BossLevels.CurrentBossLevel.ColorScheme, true);
        } else
        {
            SetColorScheme(standardColorScheme, false);

        }
    }

    [SerializeField]
    Material badHitMaterial;
    public Material BadHitMaterial { get { return badHitMaterial; } }

    /// <summary>
    /// A new instance is made on each GenerateMaterial call, so objects given an earlier
    /// CurrentMaterial keep their old colour.
    /// </summary>
    Material materialForNextLevel;

    public void NextColor()
    {
        GenerateColor();
        GenerateMaterial();
    }

    public Color CurrentColor()
    {
        return currentColor;
    }

    public void GenerateColor()
    {
        // NumberOfSteps must be above zero, because it is used as a divisor here and below.
        int colorIndex =  (Levels.Manager.CurrentFloor / Variables.Color.NumberOfSteps);
        int colorStep = (Levels.Manager.CurrentFloor % Variables.Color.NumberOfSteps);

        int fromColIndex = colorIndex;
        // Past the end of the list the blend cycles through the list again, and the last colour
        // blends back into the first.
        if (fromColIndex >= Variables.Color.ColorList.Count) fromColIndex %= Variables.Color.ColorList.Count;

        int toColIndex = fromColIndex + 1;
        if (toColIndex >= Variables.Color.ColorList.Count) toColIndex = 0;

        // Worked example: with NumberOfSteps 4, three colours and floor 10, the index is 2 and the
        // step is 2. The blend goes from colour 2 to colour 0 at t = 0.5. At floor 13 the index 3
        // wraps to 0, the step is 1, and the blend goes from colour 0 to colour 1 at 0.25.
        currentColor = Color.Lerp(Variables.Color.ColorList[fromColIndex], Variables.Color.ColorList[toColIndex], (float)colorStep / Variables.Color.NumberOfSteps);
    }

    public void GenerateMaterial()
    {
        paintBallMat.color = CurrentColor();
        // The particle material takes its colour through the "_TintColor" shader property rather
        // than the main colour.
        paintSplatParticles.SetColor("_TintColor", CurrentColor());
        materialForNextLevel = Instantiate(baseMaterial);
        materialForNextLevel.color = CurrentColor();
    }

    public Material CurrentMaterial { get { return materialForNextLevel; } }
}
