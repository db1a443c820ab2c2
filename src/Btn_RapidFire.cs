/*
 * A power-up button that turns on rapid fire once PowerUpBase has accepted the click.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Btn_RapidFire : PowerUpBase
{
    protected override void PowerUpClicked()
    {
        PowerUps.RapidFire.Activate();
    }
}
