// Stand-in for FairyGUI's events and timers: a plain replacement for the UI framework, which can't be
// had here. Compiled into the game assembly, as FairyGUI's source is in a Unity project.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace FairyGUI
{
    public delegate void EventCallback0();

    public delegate void EventCallback1(EventContext context);

    public delegate void TimerCallback(object param);

    public delegate void PlayCompleteCallback();

    public delegate void ListItemRenderer(int index, GObject item);

    public class EventContext
    {
        public object sender;
        public object data;
    }

    // A callback equal to one already held is not added again.
    public class EventListener
    {
        private readonly object owner;
        private readonly List<Delegate> callbacks = new List<Delegate>();

        public EventListener(object owner)
        {
            this.owner = owner;
        }

        public void Add(EventCallback0 callback)
        {
            AddDelegate(callback);
        }

        public void Remove(EventCallback0 callback)
        {
            callbacks.Remove(callback);
        }

        internal void AddDelegate(Delegate callback)
        {
            if (!callbacks.Contains(callback))
                callbacks.Add(callback);
        }

        internal void RemoveDelegate(Delegate callback)
        {
            callbacks.Remove(callback);
        }

        public void Call()
        {
            Call(null);
        }

        // Every callback held when the call starts runs, even if an earlier one removes it.
        public void Call(object data)
        {
            EventContext context = new EventContext { sender = owner, data = data };
            foreach (Delegate callback in callbacks.ToArray())
            {
                if (callback is EventCallback0 callback0)
                    callback0();
                else
                    ((EventCallback1)callback)(context);
            }
        }

        public void Clear()
        {
            callbacks.Clear();
        }
    }

    // The context callbacks are extensions, so that an anonymous `delegate { }` picks the plain
    // callback above instead of being ambiguous between the two.
    public static class EventListenerContextCallbacks
    {
        public static void Add(this EventListener listener, EventCallback1 callback)
        {
            listener.AddDelegate(callback);
        }

        public static void Remove(this EventListener listener, EventCallback1 callback)
        {
            listener.RemoveDelegate(callback);
        }
    }

    // Timers on the loop clock, keyed by callback: adding one already present starts it afresh.
    // A repeat of 0 runs until removed; an interval of 0 runs every frame.
    public class Timers
    {
        private class Entry
        {
            public float interval;
            public int repeat;
            public float elapsed;
        }

        private static Timers _inst;
        private readonly Dictionary<TimerCallback, Entry> entries = new Dictionary<TimerCallback, Entry>();

        public static Timers inst { get { return _inst ?? (_inst = new Timers()); } }

        internal static void Reset()
        {
            _inst = null;
        }

        public void Add(float interval, int repeat, TimerCallback callback)
        {
            entries[callback] = new Entry { interval = interval, repeat = repeat };
        }

        public void Remove(TimerCallback callback)
        {
            entries.Remove(callback);
        }

        internal void Update(float deltaTime)
        {
            foreach (KeyValuePair<TimerCallback, Entry> pair in entries.ToArray())
            {
                Entry entry = pair.Value;
                if (!entries.TryGetValue(pair.Key, out Entry current) || current != entry)
                    continue;
                entry.elapsed += deltaTime;
                if (entry.elapsed < entry.interval)
                    continue;
                entry.elapsed = entry.interval > 0 ? entry.elapsed - entry.interval : 0;
                if (entry.repeat > 0 && --entry.repeat == 0)
                    entries.Remove(pair.Key);
                try
                {
                    pair.Key(null);
                }
                catch (Exception e)
                {
                    Debug.LogError(e.ToString());
                }
            }
        }
    }
}
