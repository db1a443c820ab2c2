using UnityEngine;

/// <summary>
/// A character: the background, fog and shop icon the game takes on with it.
/// </summary>
[System.Serializable]
public class ColorScheme
{
    [SerializeField]
    string name;
    [SerializeField]
    Texture backgroundTexture;
    [SerializeField]
    Color fogGradientColor;
    [SerializeField]
    Sprite shopIconSprite;

    public string Name { get { return name; } }
    public Texture BackgroundTexture { get { return backgroundTexture; } }
    public Color FogGradientColor { get { return fogGradientColor; } }
    public Sprite ShopIconSprite { get { return shopIconSprite; } }
}
