// A plain stand-in for the Unity engine: its objects, components and transforms, with only the members the project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// This stub builds only from a GameObject loaded as a prefab, unlike Unity, which clones
        /// any object.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)(Object)Resources.Build((original as GameObject).prefab);
        }

        /// <summary>
        /// This stub removes a component, or marks a GameObject destroyed, at once, unlike Unity,
        /// which destroys it after the current frame's update.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Component component = obj as Component;
            if (component != null)
            {
                component.gameObject.components.Remove(component);
                return;
            }
            GameObject gameObject = (GameObject)obj;
            gameObject.transform.SetParent(null);
            gameObject.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal string[] prefab;
        internal bool destroyed;

        public bool activeSelf { get; private set; }
        public int layer;
        public Transform transform { get; private set; }

        public bool activeInHierarchy
        {
            get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public GameObject(string _name) : this(_name, true) { }

        internal GameObject(string _name, bool _inScene)
        {
            name = _name;
            activeSelf = true;
            // Every object gets a RectTransform in this stub, unlike Unity, where a new GameObject
            // gets a plain Transform.
            transform = (Transform)Add(typeof(RectTransform));
            if (_inScene) Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        internal Component GetComponent(Type type)
        {
            return components.Find(c => type.IsInstanceOfType(c));
        }

        public T AddComponent<T>() where T : Component
        {
            T component = (T)Add(typeof(T));
            Engine.Call(component, "Awake");
            return component;
        }

        internal Component Add(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        private Transform parentTransform;
        private List<Transform> children = new List<Transform>();

        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform newParent)
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;
    }
}
