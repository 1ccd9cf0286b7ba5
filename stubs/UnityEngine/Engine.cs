// A stand-in for Unity, not Unity: the small loop that does the engine's part for the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Runs the scripts' Start, Update, coroutines and invokes in frames of 0.02 s of scaled time.
    /// </summary>
    public static class Engine
    {
        public const float Frame = 0.02f;
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static int frame;

        /// <summary>Starts afresh: scene and prefs emptied, time back to 0 and timeScale 1.</summary>
        public static void Restart()
        {
            behaviours.Clear();
            PlayerPrefs.DeleteAll();
            Time.now = 0;
            Time.timeScale = 1;
            frame = 0;
            SceneManager.RequestedScene = null;
            Application.OpenedURL = null;
            Application.internetReachability = Application.DeviceReachability();
        }

        /// <summary>Runs the loop for the given number of seconds.</summary>
        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / Frame); n > 0; n--)
            {
                frame++;
                Time.now += (decimal)Frame * (decimal)Time.timeScale;
                foreach (MonoBehaviour b in Live())
                {
                    if (!b.started) { b.started = true; Call(b, "Start"); }
                }
                foreach (MonoBehaviour b in Live()) if (b.started) Call(b, "Update");
                foreach (MonoBehaviour b in Live())
                {
                    foreach (Routine r in b.routines.ToArray())
                    {
                        if (b.routines.Contains(r) && frame >= r.resumeFrame && Time.now >= r.resumeAt) Step(b, r);
                    }
                }
                foreach (MonoBehaviour b in behaviours.ToArray())
                {
                    foreach (Repeat r in b.repeats.Where(r => Time.now >= r.next).ToArray())
                    {
                        r.next += r.rate;
                        Call(b, r.method);
                    }
                }
            }
        }

        static IEnumerable<MonoBehaviour> Live() =>
            behaviours.ToArray().Where(b => !b.destroyed && b.gameObject.activeSelf);

        internal static void Step(MonoBehaviour b, Routine r)
        {
            if (!r.body.MoveNext()) { b.routines.Remove(r); return; }
            r.resumeFrame = frame + 1;
            r.resumeAt = r.body.Current is WaitForSeconds w ? Time.now + (decimal)w.seconds : 0;
        }

        /// <summary>Calls a script's private method by name, as the engine does.</summary>
        internal static void Call(MonoBehaviour b, string method)
        {
            MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
