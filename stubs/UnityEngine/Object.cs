// Stand-in for the Unity engine (not rebuilt): objects, components and the scene's game objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static Object[] FindObjectsOfType(Type type, bool includeInactive)
        {
            return GameObject.SceneObjects
                .Where(gameObject => includeInactive || gameObject.activeInHierarchy)
                .SelectMany(gameObject => gameObject.Components)
                .Where(type.IsInstanceOfType)
                .ToArray();
        }
    }

    public class ScriptableObject : Object
    {
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject : Object
    {
        // Every object of the loaded scene, as the engine holds them.
        internal static readonly List<GameObject> SceneObjects = new List<GameObject>();

        private readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneObjects.Add(this);
        }

        /// <summary>
        /// Any string is accepted as a tag in this stub, unlike Unity, which throws for a tag not
        /// defined in the tag manager.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        public Transform transform { get; }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal IEnumerable<Component> Components => components;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            // Only OnEnable is sent here; Unity also calls Awake when a component is added to an
            // active object.
            if (transform != null && activeInHierarchy)
            {
                Call(component, "OnEnable", null);
            }
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public void SetActive(bool value)
        {
            bool wasActive = activeInHierarchy;
            active = value;
            if (wasActive != activeInHierarchy)
            {
                Propagate(value ? "OnEnable" : "OnDisable");
            }
        }

        // Calls the named method on every component of this object that has it.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                Call(component, methodName, value);
            }
        }

        public static GameObject Find(string name)
        {
            // This stub compares plain names only, while Unity's Find also treats a name
            // containing '/' as a hierarchy path.
            return SceneObjects.Find(gameObject => gameObject.activeInHierarchy && gameObject.name == name);
        }

        public override string ToString() => name;

        // The engine sends OnEnable/OnDisable to every component whose object changes its state in the hierarchy.
        private void Propagate(string message)
        {
            SendMessage(message);
            foreach (Transform child in transform.Children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    child.gameObject.Propagate(message);
                }
            }
        }

        private static void Call(Component component, string methodName, object value)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException exception)
            {
                ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
            }
        }
    }

    public class Transform : Component
    {
        private Transform parentTransform;

        internal List<Transform> Children { get; } = new List<Transform>();

        public Vector3 localPosition { get; set; }

        public Vector3 position
        {
            // Positions here just add parent offsets, ignoring rotation and scale, which Unity
            // applies.
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        // As in the engine, a new parent keeps the world position.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 worldPosition = position;
                parentTransform?.Children.Remove(this);
                parentTransform = value;
                parentTransform?.Children.Add(this);
                position = worldPosition;
            }
        }
    }
}
