// Stand-in for the Unity engine's frame loop (not an engine class): the example and the tests drive
// the scene with it, as the engine would. Frame runs Awake for every new component on an active
// object (all Awakes before any Start), Start once, Update on active behaviours, then resumes
// coroutines. Show prints what a player would see or hear, once the first frame has run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        class Routine
        {
            public IEnumerator Steps;
            public float ResumeAt;
        }

        internal static List<GameObject> Scene = new List<GameObject>();
        internal static KeyCode? KeyDown;
        static List<MonoBehaviour> notAwake = new List<MonoBehaviour>();
        static List<MonoBehaviour> notStarted = new List<MonoBehaviour>();
        static List<MonoBehaviour> started = new List<MonoBehaviour>();
        static List<Routine> routines = new List<Routine>();
        static KeyCode? heldKey;
        static bool running;

        /// <summary>
        /// Holds the key down for the next frame.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            heldKey = key;
        }

        public static void Frame(float seconds)
        {
            running = true;
            KeyDown = heldKey;
            heldKey = null;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            List<Routine> waiting = routines.ToList();
            foreach (MonoBehaviour behaviour in TakeActive(notAwake))
            {
                Call(behaviour, "Awake");
                notStarted.Add(behaviour);
            }
            foreach (MonoBehaviour behaviour in TakeActive(notStarted))
            {
                Call(behaviour, "Start");
                started.Add(behaviour);
            }
            foreach (MonoBehaviour behaviour in started.Where(b => b.gameObject.activeInHierarchy).ToList())
            {
                Call(behaviour, "Update");
            }
            foreach (Routine routine in waiting.Where(r => r.ResumeAt <= Time.time))
            {
                Step(routine);
            }
            KeyDown = null;
        }

        /// <summary>
        /// Empties the scene and restarts time, as a new start of the program would.
        /// </summary>
        public static void Clear()
        {
            Scene.Clear();
            notAwake.Clear();
            notStarted.Clear();
            started.Clear();
            routines.Clear();
            heldKey = null;
            running = false;
            Time.time = 0;
            Time.deltaTime = 0;
            Time.timeScale = 1;
            Advertisements.Advertisement.isInitialized = false;
            PlayerPrefs.Reload();
        }

        internal static void Show(string line)
        {
            if (running) Console.WriteLine(line);
        }

        internal static void Added(Component component)
        {
            if (component is MonoBehaviour behaviour) notAwake.Add(behaviour);
        }

        internal static void Run(IEnumerator steps)
        {
            Routine routine = new Routine { Steps = steps };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            if (!routine.Steps.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            // null resumes on the next frame; WaitForSeconds once that much scaled time has passed.
            routine.ResumeAt = Time.time + ((routine.Steps.Current as WaitForSeconds)?.seconds ?? 0);
        }

        static List<MonoBehaviour> TakeActive(List<MonoBehaviour> behaviours)
        {
            List<MonoBehaviour> active = behaviours.Where(b => b.gameObject.activeInHierarchy).ToList();
            behaviours.RemoveAll(active.Contains);
            return active;
        }

        static void Call(MonoBehaviour behaviour, string method)
        {
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
        }
    }
}
