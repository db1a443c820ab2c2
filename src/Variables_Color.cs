using System.Collections.Generic;
using UnityEngine;

public class Variables_Color : MonoBehaviour
{
    /// <summary>
    /// The paint colours, each blending into the next over NumberOfSteps floors.
    /// </summary>
    [SerializeField]
    List<Color> colorList;
    [SerializeField]
    int numberOfSteps = 10;
    [SerializeField]
    Color badHitColor;
    /// <summary>
    /// The characters; the first is the standard scheme.
    /// </summary>
    [SerializeField]
    List<ColorScheme> colorSchemes;

    public List<Color> ColorList { get { return colorList; } }
    public int NumberOfSteps { get { return numberOfSteps; } }
    public Color BadHitColor { get { return badHitColor; } }
    public List<ColorScheme> ColorSchemes { get { return colorSchemes; } }

    public ColorScheme GetRandomColorScheme()
    {
        return colorSchemes[Random.Range(0, colorSchemes.Count)];
    }
}
