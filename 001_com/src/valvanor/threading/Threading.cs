using System;
using System.Collections.Generic;
using UnityEngine;

namespace valvanor.threading
{
    /// <summary>
    /// Runs actions on the main thread: InvokeLater queues an action from any thread, and the
    /// queue is run at the next frame's Update.
    /// </summary>
    public class Threading : MonoBehaviour
    {
        private static readonly object sync = new object();
        private static readonly List<Action> queue = new List<Action>();
        private static Threading runner;

        public static void InvokeLater(Action action)
        {
            if (action == null)
            {
                return;
            }
            lock (sync)
            {
                queue.Add(action);
            }
            EnsureRunner();
        }

        /// <summary>
        /// Makes the object whose Update runs the queue, kept across scenes, where no host made it:
        /// the start makes it on the main thread with the objects that live across scenes, since
        /// the first call may come from a worker (CdnDownloader's task) while the frame loop runs.
        /// </summary>
        private static void EnsureRunner()
        {
            lock (sync)
            {
                if (runner != null)
                {
                    return;
                }
                GameObject o = new GameObject("Threading");
                DontDestroyOnLoad(o);
                runner = o.AddComponent<Threading>();
            }
        }

        /// <summary>
        /// Runs what is queued now; actions queued while running wait for the next call.
        /// </summary>
        public static void RunPending()
        {
            Action[] actions;
            lock (sync)
            {
                actions = queue.ToArray();
                queue.Clear();
            }
            foreach (Action a in actions)
            {
                try
                {
                    a();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        void Awake()
        {
            runner = this;
        }

        void Update()
        {
            RunPending();
        }

        void OnDestroy()
        {
            if (runner == this)
            {
                runner = null;
            }
        }
    }
}
