// Stand-in for the Unity player's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, RectTransform, WaitForSeconds). Unity is not rebuilt: only the members that
// the game calls, doing their plain work, so that the game's own code runs here.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool m_destroyed;

        public string name { get; set; }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object p_a, Object p_b)
        {
            bool isNullA = (object)p_a == null || p_a.m_destroyed;
            bool isNullB = (object)p_b == null || p_b.m_destroyed;
            return isNullA || isNullB ? isNullA && isNullB : ReferenceEquals(p_a, p_b);
        }

        public static bool operator !=(Object p_a, Object p_b)
        {
            return !(p_a == p_b);
        }

        public override bool Equals(object p_other)
        {
            return p_other is Object other ? this == other : p_other == null && m_destroyed;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Unity names the clone with a "(Clone)" suffix, copies its children and points references
        /// between the clone's components at their copies. This stub keeps the name, copies only
        /// the object's own components field by field, and leaves copied fields pointing at the
        /// original's objects.
        /// </summary>
        public static GameObject Instantiate(GameObject p_original)
        {
            GameObject copy = new GameObject(p_original.name);
            copy.tag = p_original.tag;
            copy.SetActive(p_original.activeSelf);
            foreach (Component component in p_original.m_components)
            {
                copy.Attach(component.Copy());
            }
            return copy;
        }

        // Every live component of type T, in the order the objects were made.
        public static List<T> FindObjectsOfType<T>() where T : Object
        {
            // Unity leaves out components on inactive objects, but this stub returns them too, so
            // callers such as Physics.Raycast and Physics.Step check activeInHierarchy themselves.
            List<T> found = new List<T>();
            foreach (GameObject gameObject in GameObject.s_all)
            {
                foreach (Component component in gameObject.m_components)
                {
                    if (component is T match)
                    {
                        found.Add(match);
                    }
                }
            }
            return found;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            List<T> found = FindObjectsOfType<T>();
            return found.Count > 0 ? found[0] : null;
        }
    }

    public sealed class GameObject : Object
    {
        internal static List<GameObject> s_all = new List<GameObject>();
        internal List<Component> m_components = new List<Component>();
        bool m_isActive = true;

        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_isActive; } }
        public bool activeInHierarchy
        {
            get { return m_isActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public GameObject(string p_name = "GameObject")
        {
            name = p_name;
            s_all.Add(this);
            transform = new Transform();
            Attach(transform);
        }

        public void SetActive(bool p_isActive)
        {
            m_isActive = p_isActive;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in m_components)
            {
                if (component is T match)
                {
                    return match;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type p_type)
        {
            return Attach((Component)Activator.CreateInstance(p_type));
        }

        internal Component Attach(Component p_component)
        {
            p_component.gameObject = this;
            if (p_component is Transform newTransform && newTransform != transform)
            {
                // A RectTransform takes the place of the plain Transform, as in Unity.
                m_components.Remove(transform);
                transform = newTransform;
            }
            m_components.Add(p_component);
            Engine.Added(p_component);
            return p_component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 localEulerAngles;
        /// <summary>
        /// This is a plain field, so setting it does not change localPosition. Assigning Unity's
        /// Transform.parent keeps the world position instead.
        /// </summary>
        public Transform parent;

        // Parents only offset their children: they are not rotated or scaled.
        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public class WaitForSeconds
    {
        internal float m_seconds;

        public WaitForSeconds(float p_seconds)
        {
            m_seconds = p_seconds;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_isAwake;
        internal bool m_isStarted;

        public void StartCoroutine(IEnumerator p_routine)
        {
            Engine.StartCoroutine(this, null, p_routine);
        }

        public void StartCoroutine(string p_methodName)
        {
            Engine.StartCoroutine(this, p_methodName, (IEnumerator)Engine.Call(this, p_methodName));
        }

        public void StopCoroutine(string p_methodName)
        {
            Engine.StopCoroutine(this, p_methodName);
        }
    }
}
