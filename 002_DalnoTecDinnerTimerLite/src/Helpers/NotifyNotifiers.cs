/*
 * Wraps each notifier in a NotifyNotifier and starts one background thread per wrapper, running
 * that wrapper's parameterless Notify method. The wrappers are kept in a list. DoNotify passes a
 * timer event to each of them, and Dispose releases each of them.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using DalnoTec.DinnerTimerLite.Notifiers;
using DalnoTec.DinnerTimer.Plugins;

namespace DalnoTec.DinnerTimerLite.Helpers
{
    public class NotifyNotifiers : IDisposable
    {
        private NotifierCollection m_Notifiers = null;
        private List<NotifyNotifier> m_NotifyNotifiers = new List<NotifyNotifier>();

        public NotifyNotifiers(NotifierCollection notifiers)
        {
            m_Notifiers = notifiers;
            NotifyNotifier nn;
            ThreadStart threadStart;
            Thread thread;
            foreach (DalnoTec.DinnerTimerLite.Notifiers.INotifier notifier in m_Notifiers)
            {
                nn = new NotifyNotifier(notifier);
                threadStart = new ThreadStart(nn.Notify);
                thread = new Thread(threadStart);
                // The thread name includes the notifier's title, so the threads can be told apart
                // in a debugger.
                thread.Name = "Notify Notifiers : " + notifier.Title;
                // Background threads do not keep the process alive once the foreground threads
                // have ended.
                thread.IsBackground = true;
                thread.Start();
                m_NotifyNotifiers.Add(nn);
            }
        }

        public void DoNotify(ITimer timer, DalnoTec.DinnerTimerLite.Notifiers.NotifyType notifyType)
        {
            foreach (NotifyNotifier nn in m_NotifyNotifiers)
            {
                // Each wrapper is called in turn on the caller's thread, in the order the
                // notifiers were listed.
                nn.Notify(timer, notifyType);
            }
        }

        #region IDisposable Members

        public virtual void Dispose()
        {
            foreach (NotifyNotifier nn in m_NotifyNotifiers)
            {
                nn.Dispose();
            }
        }

        #endregion
    }
}
