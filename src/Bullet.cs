/*
 * One ammo icon in the bullet bar. Setup shows the filled version tinted with the current paint
 * colour, and Empty shows the unfilled version.
 */
using UnityEngine;
using UnityEngine.UI;

public class Bullet : MonoBehaviour
{
    [SerializeField]
    RectTransform _rectTransform;
    [SerializeField]
    GameObject _filledObject;
    [SerializeField]
    GameObject _unfilledObject;

    [SerializeField]
    Image _image;

	public RectTransform RectTransform { get { return _rectTransform; } }
	
    public void Setup()
    {
        _filledObject.SetActive(true);
        _unfilledObject.SetActive(false);
        // The colour is read when Setup runs, so a refilled icon takes whatever colour is current
        // at that moment.
        _image.color = Core.ColorManager.CurrentColor();
    }

    public void Empty()
    {
        _filledObject.SetActive(false);
        _unfilledObject.SetActive(true);
    }
}
