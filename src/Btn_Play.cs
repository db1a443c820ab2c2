/*
 * Starts a game through Core.GameFlow when clicked.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Btn_Play : MonoBehaviour,  IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        Core.GameFlow.StartGame();
    }
}
