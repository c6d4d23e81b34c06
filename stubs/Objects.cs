// Stand-in for the Unity engine (not Unity's code): objects, game objects, components and the
// transform hierarchy, with the members that the scripts, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; } = "";

        /// <summary>False for null and for an object destroyed at the end of an earlier frame.</summary>
        public static implicit operator bool(Object obj)
        {
            return obj is not null && !obj.destroyed;
        }

        /// <summary>
        /// Unity appends "(Clone)" to the copy's name, but this stub keeps the name unchanged. For
        /// a component, Unity copies its whole game object, but here Component does not override
        /// Copy, so only the component itself is cloned and it stays attached to the original game
        /// object.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)original.Copy();
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            Engine.destroyQueue.Add(obj);
        }

        internal virtual Object Copy()
        {
            return (Object)MemberwiseClone();
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;
        public string tag = "Untagged";

        /// <summary>Pass typeof(RectTransform) for a UI object.</summary>
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            // Unity adds a component for every type passed, but this stub only checks for
            // RectTransform and ignores the other types.
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            Attach(transform);
        }

        public Transform transform { get; private set; }

        public bool activeInHierarchy =>
            activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
            Engine.Refresh(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            Attach(component);
            Engine.Refresh(this);
            return component;
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            Engine.all.Add(component);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentsInChildren<T>().FirstOrDefault();
        }

        /// <summary>Its own components first, then its children's, depth first in child order.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            // Unity's GetComponentsInChildren skips inactive children by default, but this stub
            // also includes components on inactive objects.
            return components.OfType<T>()
                .Concat(transform.children.SelectMany(child => child.gameObject.GetComponentsInChildren<T>()))
                .ToArray();
        }

        /// <summary>Copies the object with its children and components; the copy has no parent.</summary>
        internal override Object Copy()
        {
            var copy = (GameObject)MemberwiseClone();
            copy.components = new List<Component>();
            foreach (var component in components)
            {
                copy.Attach(component.Clone());
            }

            copy.transform = copy.GetComponent<Transform>();
            foreach (var child in transform.children)
            {
                var childCopy = (GameObject)child.gameObject.Copy();
                childCopy.transform.parent = copy.transform;
                copy.transform.children.Add(childCopy.transform);
            }

            Engine.Refresh(copy);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public string tag
        {
            get => gameObject.tag;
            set => gameObject.tag = value;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return gameObject.GetComponentsInChildren<T>();
        }

        /// <summary>The component's copy for Instantiate; events start empty.</summary>
        internal virtual Component Clone()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                isEnabled = value;
                Engine.Refresh(gameObject);
            }
        }

        public bool isActiveAndEnabled => isEnabled && !destroyed && gameObject.activeInHierarchy;
    }

    /// <summary>
    /// The engine calls its OnEnable, Start, Update, LateUpdate and OnDisable, found by name.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal bool running;

        /// <summary>Runs the coroutine at once up to its first yield.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Engine.Step(new Engine.Routine { owner = this, body = routine });
            return new Coroutine();
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        internal override Component Clone()
        {
            var copy = (MonoBehaviour)base.Clone();
            copy.started = copy.running = false;
            return copy;
        }
    }

    public class Transform : Component
    {
        internal Transform parent;
        internal List<Transform> children = new List<Transform>();
        internal Vector3 eulerAngles;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        /// <summary>World position: the parent's position plus localPosition.</summary>
        public Vector3 position
        {
            // Unity also applies the parent's rotation and scale to the world position, but this
            // stub only adds the positions.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public Transform Find(string childName)
        {
            // Unity's Find also accepts a path separated by slashes, but this stub only matches
            // the exact name of a direct child.
            return children.Find(child => child.name == childName);
        }

        /// <summary>Keeps the world position.</summary>
        public void SetParent(Transform newParent)
        {
            var world = position;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            position = world;
            Engine.Refresh(gameObject);
        }

        public void SetSiblingIndex(int index)
        {
            // Unity also accepts a root transform and clamps the index, but this stub throws for a
            // null parent or an index past the end.
            parent.children.Remove(this);
            parent.children.Insert(index, this);
        }

        public void Rotate(Vector3 eulers)
        {
            eulerAngles = eulerAngles + eulers;
        }

        internal override Component Clone()
        {
            var copy = (Transform)base.Clone();
            copy.parent = null;
            copy.children = new List<Transform>();
            return copy;
        }
    }

    public class RectTransform : Transform
    {
    }

    public sealed class Coroutine
    {
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame
    {
    }
}
