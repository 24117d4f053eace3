// Stand-in for the Unity engine's player loop, which is not on this machine: the host's part.
// Whoever starts the game builds the scene's objects, presses keys and runs frames; the scripts
// get their messages (Awake, OnEnable, Start, FixedUpdate, Update, OnDisable, OnDestroy) and
// coroutines as the engine gives them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public string name;
            public IEnumerator steps;
            public double wake;
            public bool stopped;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        internal static bool loading;
        static double time;

        /// <summary>An empty scene at time 0, no key held, no level asked for, and PlayerPrefs read again from its file.</summary>
        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            held.Clear();
            down.Clear();
            up.Clear();
            loading = false;
            time = 0;
            Time.timeScale = 1;
            Application.loadedLevel = 0;
            Application.loadedLevelName = null;
            PlayerPrefs.Reload();
            Advertisement.isInitialized = false;
            AdmobMIRETRA.bannerHidden = 0;
            AdmobMIRETRA_Interstitial.shown = 0;
        }

        public static void Press(KeyCode key)
        {
            if (held.Add(key)) down.Add(key);
        }

        public static void Release(KeyCode key)
        {
            if (held.Remove(key)) up.Add(key);
        }

        /// <summary>Runs frames of the given length for the given seconds of real time.</summary>
        public static void Run(float seconds, float frame = 1f / 60)
        {
            for (int i = (int)Math.Round(seconds / frame); i > 0; i--) Frame(frame);
        }

        /// <summary>
        /// One frame: Start where not yet run, FixedUpdate, then Update of every script on an active
        /// object; then the coroutines that are due; then the objects destroyed or unloaded go.
        /// </summary>
        public static void Frame(float seconds = 1f / 60)
        {
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            var live = objects.Where(o => o.activeSelf && !o.destroyed).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var b in live.Where(b => !b.started && b.gameObject.activeSelf))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (var b in live.Where(b => b.gameObject.activeSelf)) Send(b, "FixedUpdate");
            foreach (var b in live.Where(b => b.gameObject.activeSelf)) Send(b, "Update");
            foreach (var r in routines.ToList())
                if (!r.stopped && r.wake <= time + 1e-5) Step(r);
            foreach (var o in objects.Where(o => o.destroyed || loading && !o.kept).ToList())
            {
                objects.Remove(o);
                foreach (var b in o.components.OfType<MonoBehaviour>().Where(b => b.awoken)) Send(b, "OnDestroy");
                routines.ForEach(r => r.stopped |= r.owner.gameObject == o);
            }
            routines.RemoveAll(r => r.stopped);
            loading = false;
            down.Clear();
            up.Clear();
            PlayerPrefs.Save();
        }

        internal static void Enable(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            Send(b, "OnEnable");
        }

        /// <summary>Calls a message by name, private ones too; what it throws is written out and the frame goes on.</summary>
        internal static void Send(MonoBehaviour b, string message, params object[] args)
        {
            var m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try
            {
                m.Invoke(b, m.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
            }
        }

        /// <summary>Runs a coroutine to its next yield; a WaitForSeconds wakes it after that much game time.</summary>
        internal static void Step(Routine r)
        {
            try
            {
                if (!r.steps.MoveNext()) r.stopped = true;
                else r.wake = time + (r.steps.Current is WaitForSeconds w ? w.seconds : 0);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                r.stopped = true;
            }
        }
    }
}
