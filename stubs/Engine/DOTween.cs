// Stand-in for DOTween (DG.Tweening): a plain replacement for the tween library's sequences, which
// can't be had here. A sequence plays by itself on the loop clock, wherever it was made.
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tween
    {
        internal bool killed;

        public void Kill()
        {
            killed = true;
        }
    }

    public class Sequence : Tween
    {
        private readonly List<(float at, TweenCallback callback)> steps = new List<(float, TweenCallback)>();
        private float length;
        private float elapsed;
        private int next;

        public Sequence AppendInterval(float interval)
        {
            lock (steps)
                length += interval;
            return this;
        }

        public Sequence AppendCallback(TweenCallback callback)
        {
            lock (steps)
                steps.Add((length, callback));
            return this;
        }

        // Runs the callbacks whose time has come; true once the sequence is over.
        internal bool Update(float deltaTime)
        {
            List<TweenCallback> due = new List<TweenCallback>();
            bool over;
            lock (steps)
            {
                elapsed += deltaTime;
                for (; next < steps.Count && steps[next].at <= elapsed; next++)
                    due.Add(steps[next].callback);
                over = next == steps.Count && elapsed >= length;
            }
            foreach (TweenCallback callback in due)
                if (!killed)
                    UnityEngine.Host.Run(() => callback());
            return over;
        }
    }

    public static class DOTween
    {
        private static readonly ConcurrentQueue<Sequence> made = new ConcurrentQueue<Sequence>();
        private static readonly List<Sequence> playing = new List<Sequence>();

        // Safe from any thread: the new sequence starts on the loop thread's next update.
        public static Sequence Sequence()
        {
            Sequence sequence = new Sequence();
            made.Enqueue(sequence);
            return sequence;
        }

        internal static void Update(float deltaTime)
        {
            while (made.TryDequeue(out Sequence sequence))
                playing.Add(sequence);
            foreach (Sequence sequence in playing.ToArray())
                if (sequence.killed || sequence.Update(deltaTime))
                    playing.Remove(sequence);
        }

        internal static void Clear()
        {
            while (made.TryDequeue(out _))
            {
            }
            playing.Clear();
        }
    }

    public static class TweenExtensions
    {
        public static T Play<T>(this T tween) where T : Tween
        {
            return tween;
        }
    }
}
