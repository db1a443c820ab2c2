/*
 * Opens the pause popup on a click or an Escape press, except while the level-win sequence is
 * running.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Btn_Pause : MonoBehaviour, IPointerClickHandler
{
    [SerializeField]
    GameObject pauseMenuPopup;

    public void OnPointerClick(PointerEventData eventData)
    {
        TryToPause();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            TryToPause();
        }
    }

    void TryToPause()
    {
        // Pausing is refused during the win sequence, so the popup cannot open on top of it.
        if (! Sequences.LevelWin.IsInRoutine)
        {
            pauseMenuPopup.SetActive(true);
        }
    }
}
