using UnityEngine;

/// <summary>
/// Holds how many slow-mos and rapid fires the player has, and spends them.
/// </summary>
public class PowerUpsManager : MonoBehaviour
{
    [SerializeField]
    Btn_SlowMo    slowMoButton;
    [SerializeField]
    Btn_RapidFire rapidFireButton;

    /// <summary>
    /// The counts a new save starts with.
    /// </summary>
    [SerializeField]
    int slowMos = 3;
    [SerializeField]
    int rapidFires = 3;

    public int SlowMos    { get { return slowMos; } }
    public int RapidFires { get { return rapidFires; } }

    public bool IsAnyActive
    {
        get { return PowerUps.SlowMo.Active || PowerUps.RapidFire.Active; }
    }

    public void Load(int slowMoCount, int rapidFireCount)
    {
        slowMos    = slowMoCount;
        rapidFires = rapidFireCount;
        slowMoButton.Setup(slowMos);
        rapidFireButton.Setup(rapidFires);
    }

    public void AwardSlowMos(int count)
    {
        slowMos += count;
        slowMoButton.AddToCount(slowMos);
    }

    /// <summary>
    /// Spends one of the button's power-up and returns how many are left, or -1 when there was none.
    /// </summary>
    public int TryToUsePowerUp(PowerUpBase button)
    {
        if (button == slowMoButton)
        {
            return Spend(ref slowMos);
        }
        return Spend(ref rapidFires);
    }

    int Spend(ref int count)
    {
        if (count <= 0) return -1;
        count--;
        return count;
    }
}
