/*
 * Pairs an event type with an action, so a notifier can look up whether to act on that event. The
 * parameterless constructor leaves the event as TimerStarted and the action as DontRun.
 */
using System;

namespace DalnoTec.DinnerTimerLite.Notifiers
{
    /// <summary>
    /// The desired notification for one event.
    /// </summary>
    [Serializable()]
    public class NotifierSettingBase
    {
        /// <summary>
        /// With no value set this is TimerStarted, the enum member with value 0.
        /// </summary>
        private NotifyType m_NotifierType;
        /// <summary>
        /// Defaults to DontRun, so a setting built without an action does nothing until Action is
        /// set.
        /// </summary>
        private NotifyAction m_Action = NotifyAction.DontRun;

        public NotifierSettingBase()
        {
        }

        public NotifierSettingBase(NotifyType notifierType, NotifyAction action)
        {
            m_NotifierType = notifierType;
            m_Action = action;
        }

        public NotifyType NotifierType
        {
            get { return m_NotifierType; }
            set { m_NotifierType = value; }
        }

        public NotifyAction Action
        {
            get { return m_Action; }
            set { m_Action = value; }
        }
    }
}
