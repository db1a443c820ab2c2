/*
 * Holds the player's life count and shows it; each change goes through Load, which also refreshes
 * the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lives : MonoBehaviour
{
    [SerializeField]
    Text livesText;

    public int Count { get; private set; }

    public void Load(int count)
    {
        Count = count;
        livesText.text = Count.ToString();
    }

    public void AwardTenMinuteLife()
    {
        Load(Count + 1);
    }
}
