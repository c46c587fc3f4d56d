using System;
using System.Text;

namespace DalnoTec.DinnerTimerLite.Helpers
{
    /// <summary>
    /// The tray icon's tooltip text.
    /// </summary>
    public static class BubbleHelper
    {
        /// <summary>
        /// NotifyIcon.Text throws an ArgumentException past 63 characters.
        /// </summary>
        private const int MAX_BUBBLE_TEXT_LENGTH = 63;

        /// <summary>
        /// "Dinner Timer Lite", then a line per timer: its remaining time, as "12:05 remaining" or
        /// "01:05:03 remaining", or "Not running".
        /// </summary>
        public static string GetBubbleText(TimerModuleCollection timerModules)
        {
            StringBuilder text = new StringBuilder("Dinner Timer Lite");
            foreach (TimerModule timerModule in timerModules)
            {
                text.Append(Environment.NewLine);
                if (timerModule.Running)
                {
                    // Past the complete time the span is negative; Math.Abs keeps the sign out.
                    TimeSpan ts = timerModule.CompleteTime.Subtract(DateTime.Now);
                    if (ts.Hours == 0)
                    {
                        text.AppendFormat("{0:00}:{1:00}", Math.Abs(ts.Minutes), Math.Abs(ts.Seconds));
                    }
                    else
                    {
                        text.AppendFormat("{0:00}:{1:00}:{2:00}", Math.Abs(ts.Hours), Math.Abs(ts.Minutes), Math.Abs(ts.Seconds));
                    }
                    text.Append(" remaining");
                }
                else
                {
                    text.Append("Not running");
                }
            }

            if (text.Length > MAX_BUBBLE_TEXT_LENGTH)
            {
                text.Length = MAX_BUBBLE_TEXT_LENGTH;
            }
            return text.ToString();
        }
    }
}
