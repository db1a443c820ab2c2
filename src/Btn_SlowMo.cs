/*
 * A power-up button that toggles slow motion. It cancels slow motion if it is active and starts it
 * otherwise.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Btn_SlowMo : PowerUpBase
{
    protected override void PowerUpClicked()
    {
        Debug.Log("SlowMo is " + PowerUps.SlowMo.Active);
        if (PowerUps.SlowMo.Active)
        {
            PowerUps.SlowMo.Cancel();
        } else
        {
            PowerUps.SlowMo.Activate();
        }
    }
}
