using System;

using DalnoTec.DinnerTimer.Plugins;
using DalnoTec.DinnerTimerLite.Notifiers;

namespace DalnoTec.DinnerTimerLite.Helpers
{
    /// <summary>
    /// Fills the keywords of a notifier's message from the timer.
    /// </summary>
    public static class KeyWordHelper
    {
        private const string RUN_MINS = "{{RunMins}}";
        private const string END_TIME = "{{EndTime}}";
        private const string MINS_REMAINING = "{{MinsRemaining}}";

        /// <summary>
        /// With no timer the message comes back with its keywords as they are.
        /// </summary>
        public static string ReplaceKeyWords(string message, INotifier notifier, ITimer timer)
        {
            if (timer == null)
            {
                return message;
            }

            // Minutes left are rounded up, so 29 seconds before the end reads as 1 minute.
            TimeSpan remaining = timer.CompleteTime.Subtract(DateTime.Now);
            return message
                .Replace(RUN_MINS, ((int)timer.RunTime.TotalMinutes).ToString())
                .Replace(END_TIME, timer.CompleteTime.ToShortTimeString())
                .Replace(MINS_REMAINING, ((int)Math.Ceiling(remaining.TotalMinutes)).ToString());
        }
    }
}
