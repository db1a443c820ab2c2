// Stand-in for the Unity engine (UnityEngine): SerializeField, Object and GameObject, working on the
// scene that PlayerLoop keeps. Unity itself is not rebuilt; this is only what the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public class Object
    {
        public virtual string name { get; set; }

        public static void Destroy(Object obj)
        {
            (obj as GameObject)?.Remove();
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            T copy = (T)original.Copy();
            copy.name = original.name + "(Clone)";
            return copy;
        }

        /// <summary>
        /// The first component of the type on an object active in the hierarchy, or null.
        /// </summary>
        public static Object FindObjectOfType(Type type)
        {
            return PlayerLoop.Scene.Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
        }

        internal virtual Object Copy()
        {
            return (Object)MemberwiseClone();
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            PlayerLoop.Scene.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            PlayerLoop.Show(name + (value ? " shown" : " hidden"));
        }

        /// <summary>
        /// A Transform (such as a RectTransform) takes the place of the object's own, so add it before
        /// the object gets a parent or children.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            if (component is Transform)
            {
                components[0] = component;
            }
            else
            {
                components.Add(component);
                PlayerLoop.Added(component);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// The first object active in the hierarchy with this name, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            return PlayerLoop.Scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        internal void Remove()
        {
            foreach (Transform child in transform.children.ToList()) child.gameObject.Remove();
            transform.SetParent(null);
            active = false;
            PlayerLoop.Scene.Remove(this);
            PlayerLoop.Show(name + " removed");
        }

        /// <summary>
        /// Copies the object with its children and components; fields of the copies that pointed
        /// inside the original point at the matching copies.
        /// </summary>
        internal override Object Copy()
        {
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(null, copies);
            foreach (Component component in copies.Values.OfType<Component>())
            {
                for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.GetValue(component) is Object value && copies.TryGetValue(value, out Object replacement))
                        {
                            field.SetValue(component, replacement);
                        }
                    }
                }
            }
            return copy;
        }

        GameObject CopyTree(Transform parent, Dictionary<Object, Object> copies)
        {
            GameObject copy = new GameObject(name) { active = active };
            copies[this] = copy;
            copy.components.Clear();
            foreach (Component component in components)
            {
                Component componentCopy = (Component)component.Copy();
                componentCopy.gameObject = copy;
                copies[component] = componentCopy;
                copy.components.Add(componentCopy);
                if (!(componentCopy is Transform)) PlayerLoop.Added(componentCopy);
            }
            copy.transform.children = new List<Transform>();
            copy.transform.SetParent(parent);
            foreach (Transform child in transform.children) child.gameObject.CopyTree(copy.transform, copies);
            return copy;
        }
    }
}
