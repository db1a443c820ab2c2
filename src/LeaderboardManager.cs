/*
 * Opens the platform's leaderboard screen through Unity's Social API when asked.
 */
using UnityEngine;

public class LeaderboardManager : MonoBehaviour
{
    public void ShowLeaderBoard()
    {
        Social.ShowLeaderboardUI();
    }
}
