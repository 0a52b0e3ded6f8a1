/*
 * Runs queued work items one at a time, in enqueue order, in a single pass started through a
 * caller-supplied runner delegate. Enqueue adds to a concurrent queue and starts a pass only when
 * none is running, under a shared lock. CancelPending cancels the token stamped on every item
 * queued so far, so those items are skipped when reached.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace Toolkit
{
    /// <summary>
    /// A canceled item is skipped only when it is checked at Run; cancellation after the action has
    /// started is left to the action, which receives the item and its token.
    /// </summary>
    public sealed class CancellableWork
    {
        public CancellableWork(Action<CancellableWork> action, CancellationToken cancellationToken = default(CancellationToken))
        {
            this._action = action;
            this.CancellationToken = cancellationToken;
        }

        public bool IsCanceled => this.CancellationToken.IsCancellationRequested;

        public CancellationToken CancellationToken { get; set; }

        readonly Action<CancellableWork> _action;

        public void Run()
        {
            if (this.IsCanceled)
            {
                return;
            }

            this._action(this);
        }
    }

    public sealed class SerialWorkQueue
    {
        public SerialWorkQueue(Func<Action, Task> runner)
        {
            if (runner == null)
            {
                throw new ArgumentNullException(nameof(runner));
            }

            this._runner = runner;
        }

        public bool IsEmpty => this.Operations.IsEmpty;

        public Task Task => this._task;

        public Task Enqueue(Action<CancellableWork> action) => this.Enqueue(new CancellableWork(action, this.CancellationTokenSource.Token));

        public Task Enqueue(CancellableWork operation)
        {
            // The queue's current token replaces any token given to the constructor, so
            // CancelPending reaches every queued item.
            operation.CancellationToken = this.CancellationTokenSource.Token;
            this.Operations.Enqueue(operation);
            lock (this._sync)
            {
                // While a pass runs, callers get its task back instead of starting a second pass,
                // and the new item is dequeued by that pass's loop.
                if (this._running)
                {
                    return this._task;
                }

                this._running = true;
                this._task = this._runner(this.Run);
            }

            return this._task;
        }

        public void CancelPending()
        {
            // Items already queued keep the canceled token and are skipped, while replacing the
            // source lets later enqueues run normally.
            this.CancellationTokenSource.Cancel();
            this.CancellationTokenSource = new CancellationTokenSource();
        }

        /// <summary>
        /// The queue is checked again under the lock before _running is cleared, so an item
        /// enqueued after the last TryDequeue is still run by this pass.
        /// </summary>
        void Run()
        {
            while (true)
            {
                while (this.Operations.TryDequeue(out var operation))
                {
                    try
                    {
                        operation.Run();
                    }
                    catch
                    {
                        // The failing operation ends this pass, so the next enqueue starts a new
                        // one.
                        lock (this._sync)
                        {
                            this._running = false;
                        }
                        // Items still in the queue stay there until the next Enqueue starts a
                        // pass.
                        throw;
                    }
                }

                lock (this._sync)
                {
                    if (this.Operations.IsEmpty)
                    {
                        this._running = false; // the _task is done
                        return;
                    }
                }
            }
        }

        readonly Func<Action, Task> _runner;

        volatile bool _running;

        readonly object _sync = new object();

        readonly ConcurrentQueue<CancellableWork> Operations = new ConcurrentQueue<CancellableWork>();

        CancellationTokenSource CancellationTokenSource = new CancellationTokenSource();

        Task _task = Task.Factory.CompletedTask();
    }
}
