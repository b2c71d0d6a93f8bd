// A plain stand-in for the Unity engine, not the engine: the object model that the scripts in src/
// call. Objects live in Engine's list until destroyed; Engine.Frame runs their messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Mimics Unity's object model: a GameObject registers itself in Engine's list with its
    /// Transform first, and clones copy its components, giving MonoBehaviours empty coroutine lists
    /// and unset lifecycle flags.
    /// </summary>
    public class Object
    {
        private string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        // A destroyed object, like a missing one, is false.
        public static implicit operator bool(Object obj) { return !ReferenceEquals(obj, null) && !obj.destroyed; }

        public static void Destroy(Object obj) { Destroy(obj, 0); }

        public static void Destroy(Object obj, float t) { Engine.Destroy(obj, Time.time + t); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.kept = true;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied here: a component as original throws
            // InvalidCastException, whereas Unity clones its object and returns the copied
            // component.
            return ((GameObject)original).Clone(position, rotation);
        }

        // The array has the element type asked for, so it casts to Joystick[] and the like.
        public static Object[] FindObjectsOfType(Type type)
        {
            Component[] found = Engine.Active().SelectMany(go => go.components).Where(type.IsInstanceOfType).ToArray();
            Object[] array = (Object[])Array.CreateInstance(type, found.Length);
            Array.Copy(found, array, found.Length);
            return array;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public Transform transform { get { return (Transform)components[0]; } }

        // As in the engine, deactivating an object stops its coroutines.
        public void SetActive(bool value)
        {
            if (!value) foreach (MonoBehaviour b in components.OfType<MonoBehaviour>()) b.routines.Clear();
            active = value;
        }

        /// <summary>
        /// Matches the whole name only; unlike Unity, a name with '/' is not read as a path through
        /// the hierarchy.
        /// </summary>
        public static GameObject Find(string name) { return Engine.Active().FirstOrDefault(go => go.name == name); }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

        public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

        // For the host, which builds a scene's objects. Components that a script requires come along.
        public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }

        private Component AddComponent(Type type)
        {
            foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(need.type) == null) AddComponent(need.type);
            Component c = (Component)Activator.CreateInstance(type);
            c.go = this;
            components.Add(c);
            return c;
        }

        internal GameObject Clone(Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(name + "(Clone)");
            copy.active = active;
            copy.components.Clear();
            foreach (Component c in components) copy.components.Add(c.Copy(copy));
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public Component GetComponent(string type) { return go.GetComponent(type); }

        // A copy with its field values, for Instantiate.
        internal virtual Component Copy(GameObject owner)
        {
            // A shallow copy: fields pointing at the original's components keep pointing there,
            // unlike Unity, which remaps such references to the clone's.
            Component c = (Component)MemberwiseClone();
            c.go = owner;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal List<Engine.Routine> routines = new List<Engine.Routine>();
        internal bool awoken, started;

        // Runs the body at once up to its first yield; the frame loop resumes it from there.
        public void StartCoroutine(IEnumerator routine) { Engine.Run(this, routine); }

        internal override Component Copy(GameObject owner)
        {
            MonoBehaviour b = (MonoBehaviour)base.Copy(owner);
            b.routines = new List<Engine.Routine>();
            b.awoken = b.started = false;
            return b;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        // Moves along the object's own axes.
        public void Translate(float x, float y, float z) { position += rotation * new Vector3(x, y, z); }

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            rotation = relativeTo == Space.World ? Quaternion.Euler(eulers) * rotation : rotation * Quaternion.Euler(eulers);
        }
    }

    public enum Space { World, Self }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }

    public sealed class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
