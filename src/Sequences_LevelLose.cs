using UnityEngine;

/// <summary>
/// What follows a lost shot. The tower's code decides that a shot loses and shows the try-again
/// popup; a continue hides it again.
/// </summary>
public class Sequences_LevelLose : MonoBehaviour
{
    [SerializeField]
    TryAgainPopup tryAgainPopup;

    public void ContinueLevel()
    {
        tryAgainPopup.gameObject.SetActive(false);
        // Gives back the shot that lost.
        Core.BulletManager.RestoreBullets(Core.BulletManager.BulletsRemaining + 1);
    }
}
