using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Slides the front-end strip so one screen shows, and marks that screen's navigation button.
/// </summary>
public class ScreenManager : MonoBehaviour
{
    [SerializeField]
    RectTransform frontEndRect;
    /// <summary>
    /// Each navigation button with the strip position of its screen, in the same order.
    /// </summary>
    [SerializeField]
    List<Btn_FrontEndNavigation> navigationButtons;
    [SerializeField]
    List<float> screenPositions;

    public void GotoScreenAtPosition(float x)
    {
        frontEndRect.localPosition = new Vector3(x, frontEndRect.localPosition.y, frontEndRect.localPosition.z);
        for (int i = 0; i < navigationButtons.Count; i++)
        {
            if (screenPositions[i] == x)
            {
                navigationButtons[i].MakeActive();
            } else
            {
                navigationButtons[i].MakeInactive();
            }
        }
    }
}
