// A stand-in for the Unity engine, not Unity's code: it holds only what the scripts, the tests and
// the example call, and Engine.RunFrame plays one frame of the engine's loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float time, realtimeSinceStartup;
    }

    // The stand-in's wait: Engine.RunFrame polls Over once a frame.
    public class Wait
    {
        internal Func<bool> Over = () => true;

        internal static Func<bool> Until(Func<float> clock, float seconds)
        {
            float end = clock() + seconds;
            return () => clock() >= end;
        }
    }

    public class WaitForEndOfFrame : Wait
    {
    }

    public class WaitForSeconds : Wait
    {
        public WaitForSeconds(float seconds) => Over = Until(() => Time.time, seconds);
    }

    public class WaitForSecondsRealtime : Wait
    {
        public WaitForSecondsRealtime(float seconds) => Over = Until(() => Time.realtimeSinceStartup, seconds);
    }

    public class WaitUntil : Wait
    {
        public WaitUntil(Func<bool> predicate) => Over = predicate;
    }

    public class WaitWhile : Wait
    {
        public WaitWhile(Func<bool> predicate) => Over = () => !predicate();
    }

    /// <summary>
    /// A running routine; yielding it waits until that routine has ended.
    /// </summary>
    public class Coroutine
    {
        readonly IEnumerator routine;
        internal bool Done, AtEndOfFrame;
        internal Func<bool> Over;

        internal Coroutine(IEnumerator routine) => this.routine = routine;

        internal void Step()
        {
            Done = !routine.MoveNext();
            int yieldedIn = Engine.Frame;
            AtEndOfFrame = routine.Current is WaitForEndOfFrame;
            Over = routine.Current switch
            {
                Wait wait => wait.Over,
                Coroutine other => () => other.Done,
                _ => () => Engine.Frame > yieldedIn,
            };
        }
    }

    public class MonoBehaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(routine);
            Engine.Running.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }
    }

    public static class Engine
    {
        internal static readonly List<Coroutine> Running = new List<Coroutine>();
        internal static int Frame;

        /// <summary>
        /// One frame: moves both clocks on, resumes each routine whose wait is over, then, at the
        /// frame's end, each that waits on <see cref="WaitForEndOfFrame"/>.
        /// </summary>
        public static void RunFrame(float realSeconds)
        {
            Frame++;
            Time.realtimeSinceStartup += realSeconds;
            Time.time += realSeconds * Time.timeScale;
            Resume(false);
            Resume(true);
            Running.RemoveAll(coroutine => coroutine.Done);
        }

        static void Resume(bool endOfFrame)
        {
            foreach (var coroutine in Running.ToArray())
            {
                if (!coroutine.Done && coroutine.AtEndOfFrame == endOfFrame && coroutine.Over())
                {
                    coroutine.Step();
                }
            }
        }
    }
}
