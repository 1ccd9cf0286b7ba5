// A stand-in for Unity, not Unity: behaviours with their coroutines and repeated invokes.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool awoken, started, destroyed;
        internal List<Routine> routines = new List<Routine>();
        internal List<Repeat> repeats = new List<Repeat>();

        /// <summary>Runs the coroutine up to its first yield at once; the loop resumes it.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            var r = new Routine { body = routine };
            routines.Add(r);
            Engine.Step(this, r);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            repeats.Add(new Repeat { method = methodName, next = Time.now + (decimal)time, rate = (decimal)repeatRate });
        }

        internal void Wake()
        {
            if (!awoken)
            {
                awoken = true;
                Engine.behaviours.Add(this);
                Engine.Call(this, "Awake");
            }
            Engine.Call(this, "OnEnable");
        }

        /// <summary>
        /// Deactivating here clears coroutines but calls no OnDisable, unlike Unity, which calls
        /// OnDisable on each enabled script.
        /// </summary>
        internal void Stop(bool destroy)
        {
            routines.Clear();
            if (!destroy) return;
            destroyed = true;
            Engine.behaviours.Remove(this);
        }

        internal void Fresh()
        {
            awoken = started = destroyed = false;
            routines = new List<Routine>();
            repeats = new List<Repeat>();
        }
    }

    internal class Routine
    {
        public IEnumerator body;
        public decimal resumeAt;
        public int resumeFrame;
    }

    internal class Repeat
    {
        public string method;
        public decimal next;
        public decimal rate;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
