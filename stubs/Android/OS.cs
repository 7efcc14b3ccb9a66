// Stand-in for Xamarin.Android (not served here): the main thread's message queue. Messages run
// one by one on the thread that prepared it, which is the only thread that may touch the UI.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public sealed class Looper
    {
        private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private Thread thread;

        /// <summary>
        /// The activities of the process that this main thread runs.
        /// </summary>
        internal readonly List<Android.App.Activity> Activities = new List<Android.App.Activity>();

        public static Looper MainLooper { get; private set; } = new Looper();

        public bool IsCurrentThread => thread == Thread.CurrentThread;

        /// <summary>
        /// Makes the calling thread the main thread of a new process, with an empty queue; awaits
        /// on it continue through the queue.
        /// </summary>
        public static void PrepareMainLooper()
        {
            MainLooper = new Looper { thread = Thread.CurrentThread };
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(MainLooper));
        }

        public void Post(Action action) => queue.Add(action);

        /// <summary>
        /// Runs the next message, waiting for one up to the timeout; false when none came.
        /// </summary>
        public bool RunNext(TimeSpan timeout)
        {
            if (!queue.TryTake(out var action, timeout))
                return false;
            action();
            return true;
        }

        private class LooperSynchronizationContext : SynchronizationContext
        {
            private readonly Looper looper;

            public LooperSynchronizationContext(Looper looper)
            {
                this.looper = looper;
            }

            public override void Post(SendOrPostCallback d, object state) => looper.Post(() => d(state));
        }
    }
}
