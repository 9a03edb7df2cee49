// Stand-in for the Unity engine's object model (UnityEngine): game objects, components, the
// transform hierarchy, messages and coroutines, run by EngineHost. Not the engine itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object obj)
        {
            // Destroying a component removes its whole game object here, unlike Unity, which
            // removes just that component.
            EngineHost.DestroyAtEndOfFrame(obj as GameObject ?? ((Component)obj).gameObject);
        }

        /// <summary>
        /// Any object can be kept here, child or root, and the children of a kept object are kept
        /// through Kept. Unity applies DontDestroyOnLoad only to root objects.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).keptOnLoad = true;
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, keptOnLoad, destroyed;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            EngineHost.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            var before = new List<GameObject>();
            EachInTree(o => { if (o.activeInHierarchy) before.Add(o); });
            active = value;
            EachInTree(o =>
            {
                bool now = o.activeInHierarchy;
                if (now && !before.Contains(o)) foreach (var c in o.components.ToArray()) EngineHost.Enable(c);
                // Deactivation calls no OnDisable on the scripts here, unlike Unity; it only stops
                // the coroutines of objects no longer active.
                if (!now && before.Contains(o)) EngineHost.StopCoroutinesOfInactiveObjects();
            });
        }

        internal void EachInTree(Action<GameObject> action)
        {
            action(this);
            foreach (var child in transform.children.ToArray()) child.gameObject.EachInTree(action);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            Attach(c);
            if (activeInHierarchy) EngineHost.Enable(c);
            return c;
        }

        void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        public T GetComponent<T>() where T : class
        {
            foreach (var c in components) if (c is T t) return t;
            return null;
        }

        public T GetComponentInChildren<T>() where T : class
        {
            if (activeInHierarchy) foreach (var c in components) if (c is T t) return t;
            foreach (var child in transform.children)
            {
                var found = child.gameObject.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// A name containing / is matched here as one whole name rather than followed as a path
        /// through the hierarchy, as Unity does.
        /// </summary>
        public static GameObject Find(string name) => EngineHost.FindActive(o => o.name == name);

        /// <summary>
        /// A tag that no active object has gives null here, even one never defined, while Unity
        /// throws for a tag that is not defined.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => EngineHost.FindActive(o => o.tag == tag);

        public void SendMessage(string methodName, object value = null) => Deliver(methodName, value, new[] { this });

        public void BroadcastMessage(string methodName, object value = null)
        {
            var receivers = new List<GameObject>();
            EachInTree(o => { if (o == this || o.activeInHierarchy) receivers.Add(o); });
            Deliver(methodName, value, receivers);
        }

        public void SendMessageUpwards(string methodName, object value = null)
        {
            var receivers = new List<GameObject>();
            for (var t = transform; t != null; t = t.parent) receivers.Add(t.gameObject);
            Deliver(methodName, value, receivers);
        }

        static void Deliver(string methodName, object value, IEnumerable<GameObject> receivers)
        {
            var args = value == null ? new object[0] : new[] { value };
            bool received = false;
            foreach (var o in receivers)
                foreach (var c in o.components.ToArray())
                    if (c is MonoBehaviour b && EngineHost.Call(b, methodName, args)) received = true;
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
        public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
        public void BroadcastMessage(string methodName, object value = null) => gameObject.BroadcastMessage(methodName, value);
        public void SendMessageUpwards(string methodName, object value = null) => gameObject.SendMessageUpwards(methodName, value);
    }

    public class Behaviour : Component
    {
        bool enabledField = true;
        internal bool awoken, started;

        public bool enabled
        {
            get => enabledField;
            set
            {
                if (enabledField == value) return;
                enabledField = value;
                // Setting false calls no OnDisable here, unlike Unity.
                if (value && gameObject.activeInHierarchy && this is MonoBehaviour b) EngineHost.Call(b, "OnEnable", new object[0]);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);

        public Coroutine StartCoroutine(IEnumerator routine) => EngineHost.StartCoroutine(this, routine, null);

        public Coroutine StartCoroutine(string methodName)
        {
            var method = EngineHost.FindMethod(GetType(), methodName, 0);
            return EngineHost.StartCoroutine(this, (IEnumerator)method.Invoke(this, null), methodName);
        }

        public void StopCoroutine(string methodName)
        {
            foreach (var c in EngineHost.coroutines) if (c.owner == this && c.methodName == methodName) c.stopped = true;
        }

        public void StopAllCoroutines()
        {
            foreach (var c in EngineHost.coroutines) if (c.owner == this) c.stopped = true;
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal IEnumerator routine;
        internal MonoBehaviour owner;
        internal string methodName;
        internal object waitingFor;
        internal double resumeAt;
        internal long notBeforeFrame;
        internal bool stopped, done;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    public sealed class Transform : Component
    {
        Transform parentField;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion localRotation = Quaternion.identity;

        public Vector3 localEulerAngles
        {
            get => localRotation.eulerAngles;
            set => localRotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        // Like the engine, a new parent keeps the object where it is in the world.
        public Transform parent
        {
            get => parentField;
            set
            {
                // World position and rotation are kept, but localScale is left unchanged, so a
                // scaled parent changes the world scale. Unity also adjusts the local scale.
                var worldPosition = position;
                var worldRotation = rotation;
                parentField?.children.Remove(this);
                parentField = value;
                value?.children.Add(this);
                position = worldPosition;
                localRotation = value == null ? worldRotation : Quaternion.Inverse(value.rotation) * worldRotation;
            }
        }

        public Quaternion rotation => parentField == null ? localRotation : parentField.rotation * localRotation;

        Vector3 lossyScale => parentField == null ? localScale : Vector3.Scale(parentField.lossyScale, localScale);

        public Vector3 position
        {
            get => parentField == null ? localPosition : parentField.position + parentField.rotation * Vector3.Scale(parentField.lossyScale, localPosition);
            set
            {
                if (parentField == null) { localPosition = value; return; }
                var local = Quaternion.Inverse(parentField.rotation) * (value - parentField.position);
                var scale = parentField.lossyScale;
                localPosition = new Vector3(local.x / scale.x, local.y / scale.y, local.z / scale.z);
            }
        }

        public Vector3 forward => rotation * new Vector3(0, 0, 1);

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => EngineHost.Print(message == null ? "Null" : message.ToString());
        public static void LogError(object message) => EngineHost.Print("Error: " + message);
    }
}
