// Stand-in for the Unity engine's UI and event system (UnityEngine.UI, UnityEngine.EventSystems):
// a changed Text is printed as the player would read it.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        string shown;

        public string text
        {
            get { return shown; }
            set
            {
                if (shown == value) return;
                shown = value;
                PlayerLoop.Show(name + ": " + value);
            }
        }
    }

    public class Image : Component
    {
        public Color color { get; set; }

        public Sprite sprite { get; set; }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }
}
