/*
 * The base class for power-up buttons. It shows either the remaining count or a buy-more prompt.
 * On a click it asks PowerUpsManager to use one charge, then calls the subclass's PowerUpClicked
 * if that succeeded. The display is updated from the value the manager returns.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public abstract class PowerUpBase : MonoBehaviour, IPointerClickHandler
{
    [SerializeField]
    Text numRemainingText;
    [SerializeField]
    GameObject buyMoreObj;
    [SerializeField]
    GameObject numRemainingObj;
    [SerializeField]
    GameObject boostObj;

    /// <summary>
    /// A count of zero or less shows the buy-more prompt instead of a number.
    /// </summary>
    public void Setup(int count)
    {
        if (count > 0)
        {
            numRemainingText.text = count.ToString();
            numRemainingObj.SetActive(true);
            buyMoreObj.SetActive(false);
        } else
        {
            numRemainingObj.SetActive(false);
            buyMoreObj.SetActive(true);
        }
    }

    void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
    {
        // Clicks are ignored while the level-win sequence is running.
        if (Sequences.LevelWin.IsInRoutine) return;
        if (! PowerUps.PowerUpsManager.IsAnyActive)
        {
            // A value of 0 or more means a charge was used: the power-up runs and the value is the
            // new count. A value of 0 also switches to buy-more. A negative value means the
            // power-up did not run, and the boost object is shown as well.
            int val = PowerUps.PowerUpsManager.TryToUsePowerUp(this);
            if (val >= 0)
            {
                PowerUpClicked();
            }

            if (val > 0)
            {
                numRemainingText.text = val.ToString();
            } else if (val <= 0)
            {
                numRemainingObj.SetActive(false);
                buyMoreObj.SetActive(true);
                if (val < 0)
                {
                    boostObj.SetActive(true);
                }
            }
        } else if (PowerUps.SlowMo.Active)
        {
            // While slow motion is active, a click calls PowerUpClicked without using a charge,
            // which is how Btn_SlowMo cancels it.
            PowerUpClicked();
        }
    }

    /// <summary>
    /// newValue is the total to show, not an amount to add.
    /// </summary>
    public void AddToCount(int newValue)
    {
        numRemainingText.text = newValue.ToString();
        numRemainingObj.SetActive(true);
        buyMoreObj.SetActive(false);
    }

    protected abstract void PowerUpClicked();
}
