// Stand-in for the Unity engine (UnityEngine): the components the game's scripts use. What a
// player would see or hear (a sound, an animation) is printed as one line.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the routine up to its first yield now; PlayerLoop resumes it on later frames.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.Run(routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = Vector3.one;

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }
    }

    public class RectTransform : Transform
    {
    }

    public class AudioSource : Component
    {
        public float time { get; set; }

        public float pitch { get; set; } = 1;

        public void Play()
        {
            PlayerLoop.Show("sound " + name + (pitch == 1 ? "" : " at pitch " + pitch) + (time == 0 ? "" : " from " + time + " s"));
        }
    }

    public class Animation : Component
    {
        public AnimationClip clip { get; set; }

        public void Play()
        {
            PlayerLoop.Show("animation " + clip.name + " on " + name);
        }
    }

    public class SpriteRenderer : Component
    {
        public Color color { get; set; }
    }
}
