using System.Collections;
using UnityEngine;

/// <summary>
/// Taps the fire button by itself at an interval for a while.
/// </summary>
public class PowerUps_RapidFire : MonoBehaviour
{
    [SerializeField]
    float secondsBetweenShots = 0.1f;
    [SerializeField]
    float duration = 2f;

    public bool Active { get; private set; }

    public void Activate()
    {
        StartCoroutine(RapidFireRoutine());
    }

    IEnumerator RapidFireRoutine()
    {
        Active = true;
        for (float fired = 0; fired < duration; fired += secondsBetweenShots)
        {
            Core.PlayerInput.RegisterTap();
            yield return new WaitForSeconds(secondsBetweenShots);
        }
        Active = false;
    }
}
