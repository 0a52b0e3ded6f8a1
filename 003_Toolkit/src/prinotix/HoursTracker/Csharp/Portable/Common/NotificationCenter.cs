/*
 * A per-T singleton publish/subscribe hub. Subscribers are kept as (owner, action) pairs in two
 * lists, one for sticky handlers and one for posted handlers, and all list access happens under
 * _sync. PostNotification delivers a value to the posted handlers and then to the sticky handlers.
 * Delivery is either immediate or deferred to the flush of the calling thread's
 * NotificationCenterBufferScope. Handlers run on the thread that posts or flushes, outside the
 * lock. Removal matches owners by reference and works on one list or both.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Debug = System.Diagnostics.Debug;

namespace prinotix.HoursTracker.Csharp.Portable.Common
{
    public sealed class NotificationCenter<T> where T : IEquatable<T>
    {
        /// <summary>
        /// Sticky handlers, added by SubscribeSticky and removed by RemoveSticky or RemoveAll.
        /// </summary>
        readonly List<Tuple<object, Action<object, NotificationCenterEventArgs<T>>>> _actions =
            new List<Tuple<object, Action<object, NotificationCenterEventArgs<T>>>>();
        readonly object _sync = new object();
        
        /// <summary>
        /// Posted handlers, added by SubscribeToPosted and removed by Unsubscribe or RemoveAll.
        /// Nothing here switches threads.
        /// </summary>
        readonly List<Tuple<object, Action<object, NotificationCenterEventArgs<T>>>> _uithreadActions =
            new List<Tuple<object, Action<object, NotificationCenterEventArgs<T>>>>();

        /// <summary>
        /// The class is sealed, so the only instance comes from DefaultCenter.
        /// </summary>
        protected NotificationCenter()
        {
        }
        
        /// <summary>
        /// There is one instance per closed T, created on first access.
        /// </summary>
        static readonly Lazy<NotificationCenter<T>> _current = new Lazy<NotificationCenter<T>>(() => new NotificationCenter<T>());

        public static NotificationCenter<T> DefaultCenter => _current.Value;

        public void SubscribeSticky(object owner, Action<object, NotificationCenterEventArgs<T>> action)
        {
            lock (this._sync)
            {
                var newTuple = new Tuple<object, Action<object, NotificationCenterEventArgs<T>>>(owner, action);
                // Tuple equality compares both the owner and the delegate. The same owner with a
                // different delegate instance, such as a new closure, adds a second entry.
                if (!this._actions.Contains(newTuple))
                {
                    Debug.WriteLine($"RegisterNormalThread: {owner}");
                    this._actions.Add(newTuple);
                }
            }
        }

        public void SubscribeToPosted(object owner, Action<object, NotificationCenterEventArgs<T>> action)
        {
            lock (this._sync)
            {
                var newTuple = new Tuple<object, Action<object, NotificationCenterEventArgs<T>>>(owner, action);
                if (!this._uithreadActions.Contains(newTuple))
                {
                    Debug.WriteLine($"RegisterMainThread: {owner}");
                    this._uithreadActions.Add(newTuple);
                }
            }
        }

        public void RemoveAll(object owner)
        {
            // A null owner is ignored, because no stored tuple would match it by reference anyway.
            if (owner == null)
            {
                return;
            }

            lock (this._sync)
            {
                Debug.WriteLine($"UnsubscribeAll: {owner}");
                Remove(owner, this._actions);
                Remove(owner, this._uithreadActions);
            }
        }

        public void RemoveSticky(object owner)
        {
            if (owner == null)
            {
                return;
            }

            lock (this._sync)
            {
                Debug.WriteLine($"UnsubscribeNormalThread: {owner}");
                Remove(owner, this._actions);
            }
        }

        public void Unsubscribe(object owner)
        {
            if (owner == null)
            {
                return;
            }

            lock (this._sync)
            {
                Debug.WriteLine($"UnsubscribeUIThread: {owner}");
                Remove(owner, this._uithreadActions);
            }
        }

        void Remove(object owner, List<Tuple<object, Action<object, NotificationCenterEventArgs<T>>>> subscribers)
        {
            // The loop walks a copy so that entries can be removed from the list while it runs.
            foreach (var tuple in subscribers.ToArray())
            {
                // The owner is matched by reference, because both sides are typed object.
                if (tuple.Item1 == owner)
                {
                    var success = subscribers.Remove(tuple);
                    Debug.WriteLineIf(success, $"Removed {tuple.Item1} successfully");
                }
            }
        }

        /// <summary>
        /// Handlers run over a snapshot, so a handler may subscribe or unsubscribe during dispatch.
        /// The snapshot is taken under the lock.
        /// </summary>
        protected void InvokeHandlers(object sender, NotificationCenterEventArgs<T> e)
        {
            Tuple<object, Action<object, NotificationCenterEventArgs<T>>>[] handlers;
            lock (this._sync)
            {
                handlers = this._uithreadActions.ToArray();
            }

            // If a handler throws, the exception stops the remaining handlers, and from
            // PostNotification it also stops the sticky pass.
            foreach (var tuple in handlers)
            {
                tuple.Item2(sender, e);
            }
        }

        protected void InvokeStickyHandlers(object sender, NotificationCenterEventArgs<T> e)
        {
            Tuple<object, Action<object, NotificationCenterEventArgs<T>>>[] handlers;
            lock (this._sync)
            {
                handlers = this._actions.ToArray();
            }

            foreach (var tuple in handlers)
            {
                tuple.Item2(sender, e);
            }
        }

        /// <summary>
        /// Inside a NotificationCenterBufferScope, the value is queued as the callback owner. Consecutive publishes
        /// of equal values (per Equals) then deliver only once at flush. Outside a scope, delivery
        /// is immediate. Main-thread handlers always run before sticky handlers.
        /// </summary>
        public void PostNotification(object sender, T value)
        {
            if (NotificationCenterBufferScope.Current != null)
            {
                // The value becomes the QueuedCallback owner, and that is what makes adjacent
                // equal values collapse. When a run of equal values is collapsed, the sender and
                // value of the first post are the ones delivered.
                NotificationCenterBufferScope.Current.Post(value, v =>
                {
                    this.InvokeHandlers(sender, new NotificationCenterEventArgs<T>(value));
                    this.InvokeStickyHandlers(sender, new NotificationCenterEventArgs<T>(value));
                });
                return;
            }

            // With no scope on this thread, both handler passes run synchronously before
            // PostNotification returns.
            this.InvokeHandlers(sender, new NotificationCenterEventArgs<T>(value));
            this.InvokeStickyHandlers(sender, new NotificationCenterEventArgs<T>(value));
        }
    }
}
