// Stand-in for the Unity player around the game's code: loads a scene (Awake, then Start), runs the
// frame loop on one clock, hands work from other threads to the loop thread and prints the log.
// Part of the UnityEngine stand-in; the Player (stubs/Player) drives it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly ConcurrentQueue<Action> loopQueue = new ConcurrentQueue<Action>();
        private static bool loaded;
        private static int requestsInFlight;

        // The phone's native side (the Android activity): method name and arguments in, result out.
        public static Func<string, object[], object> activity;

        // Every line the engine prints (Debug.Log, native calls, sounds, opened pages).
        public static event Action<string> printed;

        public static void Print(string line)
        {
            Console.WriteLine(line);
            printed?.Invoke(line);
        }

        // Builds the scene, then calls Awake on every behaviour and Start after all have woken.
        public static void Load(string dataDir, Action buildScene)
        {
            Time.Reset();
            PlayerPrefs.Load(dataDir);
            loaded = false;
            buildScene();
            loaded = true;
            foreach (Component c in objects.SelectMany(go => go.components).ToArray())
                Invoke(c, "Awake");
            StartNew();
        }

        public static void Frame(float deltaTime)
        {
            Time.Advance(deltaTime);
            while (loopQueue.TryDequeue(out Action action))
                Run(action);
            StartNew();
            foreach (Component c in objects.SelectMany(go => go.components).ToArray())
                if (!c.destroyed && (!(c is Behaviour b) || b.enabled))
                    Invoke(c, "Update");
            foreach (Coroutine coroutine in coroutines.ToArray())
                if (!Run(() => { if (!coroutine.Step()) coroutines.Remove(coroutine); }))
                    coroutines.Remove(coroutine);
            DG.Tweening.DOTween.Update(deltaTime);
        }

        // Waits (real time, bounded) until every web request sent has its answer queued for the loop.
        public static void WaitForRequests(int timeoutMs)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (Volatile.Read(ref requestsInFlight) > 0 && DateTime.UtcNow < end)
                Thread.Sleep(1);
        }

        // Destroys every object, as when the app's process ends.
        public static void Unload()
        {
            foreach (GameObject go in objects.ToArray())
                Object.Destroy(go);
            objects.Clear();
            coroutines.Clear();
            while (loopQueue.TryDequeue(out _))
            {
            }
            DG.Tweening.DOTween.Clear();
        }

        // A message from the native side to a scene object, delivered on the loop thread.
        public static void UnitySendMessage(string objectName, string methodName, string message)
        {
            RunOnLoop(() => GameObject.Find(objectName)?.SendMessage(methodName, message));
        }

        internal static void RunOnLoop(Action action)
        {
            loopQueue.Enqueue(action);
        }

        internal static void RequestStarted()
        {
            Interlocked.Increment(ref requestsInFlight);
        }

        internal static void RequestArrived(Action finish)
        {
            loopQueue.Enqueue(finish);
            Interlocked.Decrement(ref requestsInFlight);
        }

        internal static void Added(Component component)
        {
            if (!loaded)
                return;
            Invoke(component, "Awake");
        }

        private static void StartNew()
        {
            foreach (Component c in objects.SelectMany(go => go.components).Where(c => !c.started).ToArray())
            {
                c.started = true;
                Invoke(c, "Start");
            }
        }

        // Calls a Unity message method (Awake, Start, Update, OnDestroy) if the component has one.
        internal static void Invoke(Component component, string methodName)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method != null)
                Run(() => method.Invoke(component, null));
        }

        // As in Unity, an exception in game code is logged and the loop goes on.
        internal static bool Run(Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception e)
            {
                Exception inner = e is TargetInvocationException t && t.InnerException != null ? t.InnerException : e;
                Debug.LogError(inner.ToString());
                return false;
            }
        }
    }
}
