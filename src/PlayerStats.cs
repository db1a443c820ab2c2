/*
 * Counts the chests opened and shows the count; AddChestOpened changes only the number, so the
 * text lags until UpdateUI or Load runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerStats : MonoBehaviour
{
    [SerializeField]
    Text chestsOpenedText;

    public int ChestsOpened { get; private set; }

    public void Load(int chestsOpened)
    {
        ChestsOpened = chestsOpened;
        UpdateUI();
    }

    public void AddChestOpened()
    {
        ChestsOpened++;
    }

    public void UpdateUI()
    {
        chestsOpenedText.text = ChestsOpened.ToString();
    }
}
