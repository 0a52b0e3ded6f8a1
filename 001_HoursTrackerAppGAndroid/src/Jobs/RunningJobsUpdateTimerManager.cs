/*
 * Relays broadcasts carrying the running-jobs update action to the static TimerTicked event. The
 * event's add accessor ignores a handler that is already subscribed, and registers a single
 * broadcast receiver with the application context when the first handler arrives. The remove
 * accessor unregisters that receiver once no handlers remain. When a broadcast arrives, OnReceive
 * calls OnTimerTick, which raises the event with the receiver as sender. Every subscription change
 * happens under m_lock.
 */
using System;
using System.Linq;
using Android.Content;
using Android.App;

namespace HoursTrackerApp.GAndroid.Jobs
{
    public static class RunningJobsUpdateTimerManager
    {
        private class TimerTickReceiver : BroadcastReceiver
        {
            public TimerTickReceiver() : base()
            {

            }

            public override void OnReceive(Context context, Intent intent)
            {
                OnTimerTick();
            }
        }

        public static event EventHandler TimerTicked
        {
            add
            {
                lock (m_lock)
                {
                    var eventListenerCount = 0;

                    if (m_timerTicked != null)
                    {
                        var invocationList = m_timerTicked.GetInvocationList();
                        eventListenerCount = invocationList.Length;

                        // Adding the same delegate twice does nothing, so each handler runs once
                        // per tick even if a caller subscribes repeatedly.
                        if (invocationList.Contains(value))
                        {
                            return;
                        }
                    }

                    m_timerTicked += value;

                    // The count is read before the add, so the receiver is registered only on the
                    // change from zero to one handler. Going from one handler to two leaves the
                    // existing registration in place.
                    if (m_innerReceiver == null && eventListenerCount == 0)
                    {
                        m_innerReceiver = new TimerTickReceiver();

                        var intent = Application.Context.RegisterReceiver(m_innerReceiver,
                                                                          new IntentFilter(Constants.RUNNING_JOBS_UPDATE_ALARM_MANAGER_INTENT_ACTION_STRING));
                    }
                }
            }

            remove
            {
                lock (m_lock)
                {
                    m_timerTicked -= value;

                    var needsToUnregisterReceiver = false;

                    // Removing the last handler makes the field null, so the else branch is the
                    // usual path to unregistering.
                    if (m_timerTicked != null)
                    {
                        if (m_timerTicked.GetInvocationList().Length == 0)
                        {
                            needsToUnregisterReceiver = true;
                        }
                    }
                    else
                    {
                        needsToUnregisterReceiver = true;
                    }

                    if (m_innerReceiver != null && needsToUnregisterReceiver)
                    {
                        Application.Context.UnregisterReceiver(m_innerReceiver);

                        m_innerReceiver = null;
                    }
                }
            }
        }

        private static void OnTimerTick()
        {
            // A broadcast delivered after the receiver was unregistered is dropped.
            if (m_innerReceiver == null)
            {
                return;
            }

            // A local copy is used so that a removal between the null check and the call cannot
            // leave a null delegate to invoke.
            var handler = m_timerTicked;

            if (handler != null)
            {
                handler(m_innerReceiver, EventArgs.Empty);
            }
        }

        private static EventHandler m_timerTicked;

        /// <summary>
        /// Non-null exactly while a receiver is registered with the application context.
        /// </summary>
        private static TimerTickReceiver m_innerReceiver;

        private static readonly object m_lock = new object();
    }
}
