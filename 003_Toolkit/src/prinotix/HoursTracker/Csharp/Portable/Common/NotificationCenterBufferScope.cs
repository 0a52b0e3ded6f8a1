/*
 * Defers callbacks per thread until the outermost scope on that thread is disposed. The first
 * scope created on a thread becomes Current, and any nested scope leaves Current alone and does
 * nothing on Dispose. Post appends a QueuedCallback to the current scope's queue. Flush drains
 * that queue repeatedly, collapses runs of adjacent callbacks with equal owners, and runs the rest
 * in order. Callbacks that post again during a flush are handled in the next loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace prinotix.HoursTracker.Csharp.Portable.Common
{
    public sealed class QueuedCallback
    {
        public QueuedCallback(object objA, Action<object> actionA)
        {
            this.Item1 = objA;
            this.Item2 = actionA;
        }

        public object Item1 { get; }

        public Action<object> Item2 { get; }

        /// <summary>
        /// Equality looks only at Item1, so two callbacks for the same owner count as equal even
        /// when their actions differ.
        /// </summary>
        protected bool EqualsTarget(QueuedCallback other) => Equals(this.Item1, other.Item1);

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requires the exact same runtime type.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.EqualsTarget((QueuedCallback) obj);
        }

        /// <summary>
        /// Hashes Item1 alone, which matches Equals.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.Item1 == null)
            {
                return 0;
            }

            return this.Item1.GetHashCode();
        }
    }

    public sealed class NotificationCenterBufferScope : IDisposable
    {
        /// <summary>
        /// Each thread sees only its own scope, so posts made on another thread never reach this
        /// one.
        /// </summary>
        static readonly ThreadLocal<NotificationCenterBufferScope> current = new ThreadLocal<NotificationCenterBufferScope>();

        /// <summary>
        /// Shared across all threads, although each queue belongs to a single thread.
        /// </summary>
        static readonly object Sync = new object();

        readonly bool _shouldDispose;

        readonly Queue<QueuedCallback> _unsubscribes = new Queue<QueuedCallback>();

        public NotificationCenterBufferScope()
        {
            // This is a nested scope, so _shouldDispose stays false and only the outer scope
            // flushes.
            if (current.Value != null)
            {
                return;
            }

            current.Value = this;
            this._shouldDispose = true;
        }

        public static NotificationCenterBufferScope Current => current.Value;

        public void Dispose()
        {
            if (!this._shouldDispose)
            {
                return;
            }

            try
            {
                this.Flush();
            }
            finally
            {
                // A handler that throws must not leave the scope open: the thread's later posts
                // would otherwise be queued for good.
                current.Value = null;
            }
        }

        public void Post<T>(T owner, Action<T> unsubscribe)
        {
            // Writes to the calling thread's Current, not to this instance, so an open scope on
            // this thread is a precondition.
            current.Value._unsubscribes.Enqueue(
                new QueuedCallback(
                    owner,
                    o => unsubscribe(owner)
                )
            );
        }

        public void Clear()
        {
            // Drops every queued callback without running it.
            current.Value._unsubscribes.Clear();
        }

        public void Flush()
        {
            while (true)
            {
                List<QueuedCallback> subsequents;

                lock (Sync)
                {
                    // Taking a snapshot and clearing the queue means callbacks that post during
                    // CallSubscribers fill a fresh queue.
                    subsequents = current.Value._unsubscribes.ToList();
                    current.Value._unsubscribes.Clear();
                }

                CallSubscribers(subsequents);

                // Loops until a pass leaves nothing newly queued.
                if (current.Value._unsubscribes.Any())
                {
                    continue;
                }

                break;
            }
        }

        static void CallSubscribers(IEnumerable<QueuedCallback> subscribers)
        {
            // Only adjacent duplicates are removed, so owners A, A, B, A run as A, B, A.
            var clean = new Queue<QueuedCallback>();
            QueuedCallback prevTuple = null;
            foreach (var tuple in subscribers)
            {
                // prevTuple starts as null and Equals(null) is false, so the first callback is
                // always kept.
                if (!tuple.Equals(prevTuple))
                {
                    clean.Enqueue(tuple);
                    prevTuple = tuple;
                }
            }

            foreach (var tuple in clean)
            {
                tuple.Item2(tuple.Item1);
            }
        }
    }
}
