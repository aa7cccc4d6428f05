// Stand-in for UnityEngine's object model (Object, GameObject, Component, MonoBehaviour,
// coroutines): a plain replacement for the Unity engine, which can't be had here. Host.cs runs it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object x, Object y)
        {
            bool xNull = (object)x == null || x.destroyed;
            bool yNull = (object)y == null || y.destroyed;
            if (xNull || yNull)
                return xNull && yNull;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            return other is Object o && this == o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static void Destroy(Object obj)
        {
            // Destroying a component takes down its whole GameObject here, and at once; Unity
            // removes only that component, and only after the current Update loop.
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go == null)
                return;
            go.destroyed = true;
            foreach (Component c in go.components)
            {
                c.destroyed = true;
                Host.Invoke(c, "OnDestroy");
            }
            Host.objects.Remove(go);
        }

        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Host.objects.SelectMany(go => go.components).OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Host.objects.Add(this);
        }

        public Transform transform { get { return GetComponent<Transform>() ?? AddComponent<Transform>(); } }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            Host.Added(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            return Host.objects.FirstOrDefault(go => go.name == name);
        }

        // Calls the named method on every component that has it, with the value when it takes one.
        public void SendMessage(string methodName, object value = null)
        {
            // In this stub a message that no component takes is ignored; Unity's default
            // SendMessage logs an error when there is no receiver.
            foreach (Component c in components.ToArray())
            {
                MethodInfo method = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                    method.Invoke(c, method.GetParameters().Length == 1 ? new[] { value } : null);
            }
        }
    }

    public class Component : Object
    {
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            if (coroutine.Step())
                Host.coroutines.Add(coroutine);
            return coroutine;
        }
    }

    public class YieldInstruction
    {
    }

    // A running IEnumerator: `yield return null` waits a frame, an AsyncOperation waits until done.
    public class Coroutine : YieldInstruction
    {
        private readonly IEnumerator routine;

        internal Coroutine(IEnumerator routine)
        {
            this.routine = routine;
        }

        // Runs to the next yield; false once the routine has ended.
        internal bool Step()
        {
            // Only an unfinished AsyncOperation holds the routine; any other yield, a nested
            // Coroutine included, waits one frame in this stub, while Unity waits for a nested
            // coroutine to end.
            if (routine.Current is AsyncOperation op && !op.isDone)
                return true;
            return routine.MoveNext();
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        private Action<AsyncOperation> onCompleted;

        public bool isDone { get; private set; }

        // A handler added after completion runs at once, as in Unity.
        public event Action<AsyncOperation> completed
        {
            add
            {
                if (isDone)
                    value(this);
                else
                    onCompleted += value;
            }
            remove { onCompleted -= value; }
        }

        internal void Complete()
        {
            isDone = true;
            onCompleted?.Invoke(this);
        }
    }
}
