/*
 * A click marks the next level-unlock chest as claimed, which opens a chest and saves.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Btn_ChestLevelUnlock : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        Chests.LevelUnlock.ChestIsUnlocked();
    }
}
