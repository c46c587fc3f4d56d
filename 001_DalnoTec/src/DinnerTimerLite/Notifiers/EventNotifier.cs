using System;
using System.Collections.Generic;

using DalnoTec.DinnerTimer.Plugins;

namespace DalnoTec.DinnerTimerLite.Notifiers
{
    /// <summary>
    /// Holds no state of its own; hosts react through subscriptions, so every notification is left
    /// to them.
    /// </summary>
    public class EventNotifier:NotifierBase, INotifier, IDisposable
    {
        #region INotifier Members

        /// <summary>
        /// Executed when the Notifier raises a notification.
        /// The Action to take when the Notifier raises an event should be defined on the subscription to
        /// the event in the app.
        /// </summary>
        /// <param name="timer">Timer that is firing.</param>
        /// <param name="notifyType">Type of the notification.</param>
        public void Notify(ITimer timer, NotifyType notifyType)
        {
        }

        #endregion


        #region INotifier Members

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title
        {
            get { return "Event Notifier"; }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get { return "Fire events to notify applications"; }
        }

        /// <summary>
        /// Returning null tells callers this notifier offers no settings controls, so they must
        /// handle null instead of an empty list.
        /// </summary>
        public List<NotifierSettingsBase> GetSettingsControls()
        {
            return null;
        }
        #endregion
    }
}
