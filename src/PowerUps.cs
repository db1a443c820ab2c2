using UnityEngine;

/// <summary>
/// Static access point for the power-up components, filled in Awake.
/// </summary>
public class PowerUps : MonoBehaviour
{
    public static PowerUpsManager     PowerUpsManager;
    public static PowerUps_RapidFire  RapidFire;
    public static PowerUps_SlowMo     SlowMo;

    void Awake()
    {
        PowerUpsManager = (PowerUpsManager)FindObjectOfType(typeof(PowerUpsManager));
        RapidFire       = (PowerUps_RapidFire)FindObjectOfType(typeof(PowerUps_RapidFire));
        SlowMo          = (PowerUps_SlowMo)FindObjectOfType(typeof(PowerUps_SlowMo));
    }
}
