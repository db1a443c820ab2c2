/*
 * Registers a fire tap on pointer down rather than on click, so the shot is taken as soon as the
 * press begins.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Btn_RegisterFireTap : MonoBehaviour, IPointerDownHandler
{
    public void OnPointerDown(PointerEventData eventData)
    {
        Core.PlayerInput.RegisterTap();
    }
}
