using System;
using DalnoTec.DinnerTimerLite.Notifiers;
using DalnoTec.DinnerTimer.Plugins;
using System.Diagnostics;
using System.Threading;

namespace DalnoTec.DinnerTimerLite.Helpers
{
    /// <summary>
    /// Passes a request from Notify(timer, type) to the waiting Notify() loop through an
    /// AutoResetEvent.
    /// </summary>
    public class NotifyNotifier : IDisposable
    {
        private AutoResetEvent resetEvent = new AutoResetEvent(false);
        private NotifyType m_notifyType;
        private INotifier m_Notifier;
        private ITimer m_Timer;
        private bool m_Alive = true;

        public NotifyNotifier(INotifier notifier)
        {
            m_Notifier = notifier;
        }

        /// <summary>
        /// Notify the notifier with timer details.
        /// </summary>
        /// <param name="timer"></param>
        /// <param name="notifyType"></param>
        public void Notify(ITimer timer, NotifyType notifyType)
        {
            lock (this)
            {
                // After Dispose the loop closes the event, so a late request is dropped.
                if (!m_Alive)
                    return;

                // Only the latest request is kept. Calls made before the loop wakes overwrite each
                // other, and the auto-reset event wakes it once.
                m_notifyType = notifyType;
                m_Timer = timer;
                resetEvent.Set();
            }
        }

        public void Notify()
        {
            do
            {
                // Blocks until signalled. Dispose signals once more, so the loop ends.
                resetEvent.WaitOne();

                // The request is taken and cleared under the lock, so one posted meanwhile is
                // kept whole for the next wake-up.
                ITimer timer;
                NotifyType notifyType;
                lock (this)
                {
                    timer = m_Timer;
                    notifyType = m_notifyType;
                    m_Timer = null;
                }

                try
                {
                    // No timer: the wake-up came from Dispose, with no request left.
                    if (timer != null && m_Notifier.Enabled)
                    {
                        m_Notifier.Notify(timer, notifyType);
                    }
                }
                catch (Exception ex)
                {
                    // Don't let the notify loop crash due to a notify exception.
                    Trace.WriteLine(ex.ToString());
                }

            } while (m_Alive);

            // Dispose has ended the loop, and Notify(timer, type) no longer sets the event. The
            // lock waits until Dispose has set it.
            lock (this)
            {
                resetEvent.Close();
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            lock (this)
            {
                // A second Dispose does nothing: the loop may have closed the event already.
                if (!m_Alive)
                    return;
                m_Alive = false;
                resetEvent.Set();
            }
        }

        #endregion
    }
}
