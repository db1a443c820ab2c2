/*
 * Claims the open chest's contents on a click, or on an Escape press checked every frame while
 * this object is active.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Btn_ChestClaim : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        Chests.Opening.ClaimContents();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Chests.Opening.ClaimContents();
        }
    }
}
