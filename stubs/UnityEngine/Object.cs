// A stand-in for Unity, not Unity: objects, components and transforms as the scripts use them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>Takes a GameObject out of its parent and out of the loop, with its children.</summary>
        public static void Destroy(Object obj)
        {
            // Only a GameObject is accepted and removal is immediate, with no OnDisable or
            // OnDestroy, unlike Unity, which also destroys components and waits for the end of the
            // frame.
            var go = (GameObject)obj;
            go.transform.parent = null;
            go.Destroyed();
        }

        /// <summary>Copies a GameObject with its children, their active flags and their components'
        /// field values under the parent, then wakes the copies that are active.</summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            var active = new List<GameObject>();
            GameObject copy = Copy(original, parent, active);
            copy.name = original.name + "(Clone)";
            foreach (GameObject go in active) go.SetActive(true);
            return copy;
        }

        static GameObject Copy(GameObject src, Transform parent, List<GameObject> active)
        {
            var go = new GameObject(src.name, src.transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes);
            go.activeSelf = false;
            if (src.activeSelf) active.Add(go);
            go.transform.localPosition = src.transform.localPosition;
            go.transform.parent = parent;
            foreach (Component c in src.components.Where(c => !(c is Transform)))
            {
                // A shallow field copy, so references to objects inside the copied tree still
                // point at the originals, unlike Unity, which remaps them to the copies.
                var clone = (Component)c.MemberwiseClone();
                clone.gameObject = go;
                (clone as MonoBehaviour)?.Fresh();
                go.components.Add(clone);
            }
            foreach (Transform child in src.transform.children) Copy(child.gameObject, go.transform, active);
            return go;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; internal set; } = true;

        /// <summary>An object made for the UI lists typeof(RectTransform) and gets one as its transform.</summary>
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            transform.gameObject = this;
            this.components.Add(transform);
            foreach (Type t in components.Where(t => t != typeof(RectTransform))) AddComponent(t);
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            activeSelf = value;
            // Only this object's scripts wake, whatever its parents' state, unlike Unity, where a
            // child under an inactive parent stays asleep.
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
            {
                if (value) b.Wake(); else b.Stop(false);
            }
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (activeSelf) (c as MonoBehaviour)?.Wake();
            return c;
        }

        internal void Destroyed()
        {
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>()) b.Stop(true);
            foreach (Transform child in transform.children) child.gameObject.Destroyed();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform _parent;
        public Vector3 localPosition { get; set; }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        /// <summary>Setting it moves the object to the end of the new parent's children.</summary>
        public Transform parent
        {
            get => _parent;
            set
            {
                _parent?.children.Remove(this);
                _parent = value;
                value?.children.Add(this);
            }
        }
    }

    public class RectTransform : Transform
    {
    }
}
