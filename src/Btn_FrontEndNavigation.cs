/*
 * A front-end tab button. Clicking it moves the front end to the screen at a configured x
 * position. MakeActive and MakeInactive show or hide its highlight object.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Btn_FrontEndNavigation : MonoBehaviour, IPointerClickHandler
{
    [SerializeField]
    GameObject activeObj;

    /// <summary>
    /// Passed unchanged to ScreenManager.GotoScreenAtPosition.
    /// </summary>
    [SerializeField]
    float frontEndRectMinXForThisScreen;

    public void OnPointerClick(PointerEventData eventData)
    {
        Core.ScreenManager.GotoScreenAtPosition(frontEndRectMinXForThisScreen);
    }

    public void MakeInactive()
    {
        activeObj.SetActive(false);
    }

    public void MakeActive()
    {
        activeObj.SetActive(true);
    }
}
