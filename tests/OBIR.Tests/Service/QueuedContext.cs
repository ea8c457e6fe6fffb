/*
 * A SynchronizationContext that makes itself current when constructed and queues every Post
 * instead of running it. Pump runs the queue, including items posted while pumping, until it is
 * empty. Dispose puts back the context that was current before.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace OBIR.Tests.Service
{
    // Stands for the UI thread's context: completions posted to it run only when pumped.
    sealed class QueuedContext : SynchronizationContext, IDisposable
    {
        readonly Queue<Action> _Posted = new Queue<Action>();
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the context that
        /// was current before this one was installed.
        /// </summary>
        readonly SynchronizationContext _Previous = Current;

        public QueuedContext() { SetSynchronizationContext(this); }

        public int Count { get { return _Posted.Count; } }

        public override void Post(SendOrPostCallback d, object state) { _Posted.Enqueue(() => d(state)); }

        public void Pump()
        {
            while (_Posted.Count > 0)
                _Posted.Dequeue()();
        }

        public void Dispose() { SetSynchronizationContext(_Previous); }
    }
}
