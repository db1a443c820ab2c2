using UnityEngine;
using UnityEngine.UI;

public class GemManager : MonoBehaviour
{
    [SerializeField]
    Text gemsText;

    public int Gems { get; private set; }

    public void Load(int gems)
    {
        Gems = gems;
        UpdateUI();
    }

    /// <summary>
    /// Spending and awarding leave the shown total alone until UpdateUI.
    /// </summary>
    public void SpendGems(int count)
    {
        Gems -= count;
    }

    public void AwardGems(int count)
    {
        Gems += count;
    }

    public void UpdateUI()
    {
        gemsText.text = Gems.ToString();
    }
}
