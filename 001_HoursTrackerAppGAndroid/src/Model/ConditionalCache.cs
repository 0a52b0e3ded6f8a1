/*
 * Caches one value as a Task and starts the factory on the thread pool only when no usable task
 * exists. GetCachedValue reuses a finished task whose result is non-null and passes the optional
 * validity check, and chains onto a task that is still running. Otherwise it replaces the task
 * under a lock. InvalidateValue drops the task so the next request computes the value again.
 */
using System;
using System.Threading.Tasks;

namespace HoursTrackerApp.GAndroid.Model
{
    public class ConditionalCache<T> where T : class
    {
        private volatile Task<T> _cachedValueTask;
        private readonly object _mLockObj = new object();

        public Task<T> GetCachedValue(Func<T> createNewValue, Func<bool> isCachedValueValid = null)
        {
            var tempCachedValueTask = _cachedValueTask;
            // While a computation is running, the returned continuation repeats the whole lookup
            // after it ends, so the caller still gets a result that passed the checks below.
            if (tempCachedValueTask != null && !tempCachedValueTask.IsCompleted) return tempCachedValueTask.ContinueWith(pendingTask => GetCachedValue(createNewValue, isCachedValueValid).Result);

            if (CouldUseCachedValueTask(tempCachedValueTask, isCachedValueValid)) return tempCachedValueTask;
            _cachedValueTask = null; // GC should clean it up as long as nothing else is storing it
            lock (_mLockObj)
            {
                // Another thread may have stored a new task after the field was cleared, so that
                // task is reused instead of starting a second computation.
                if (_cachedValueTask != null)
                {
                    tempCachedValueTask = _cachedValueTask;
                }
                else
                {
                    _cachedValueTask = Task.Run(createNewValue);
                    tempCachedValueTask = _cachedValueTask;

                }
            }

            return tempCachedValueTask;
        }

        private bool CouldUseCachedValueTask(Task<T> cachedValueTask, Func<bool> validityCheck = null)
        {
            var taskWasStarting = cachedValueTask != null;
            if (!taskWasStarting || (cachedValueTask.IsCompleted && (cachedValueTask.Status != TaskStatus.RanToCompletion || cachedValueTask.Result == null))) // not started, or has completed without a result or with a null Result
                return false;

            // else Result is not null, so now use custom isValid check
            return validityCheck?.Invoke() ?? true;
        }

        public T ValueIfAvailable { get { var tempCachedValueTask = _cachedValueTask; return tempCachedValueTask != null && tempCachedValueTask.IsCompleted ? tempCachedValueTask.Result : null; } }

        public void InvalidateValue()
        {
            lock (_mLockObj)
            {
                _cachedValueTask = null;
            }
        }
    }
}
