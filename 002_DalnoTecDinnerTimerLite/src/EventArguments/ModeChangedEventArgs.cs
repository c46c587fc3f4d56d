/*
 * Carries the new timer mode with an event; the value is set once in the constructor and only read
 * after that.
 */
using System;

namespace DalnoTec.DinnerTimerLite.EventArguments
{
    public class ModeChangedEventArgs : EventArgs
    {
        private TimerMode m_Mode;

        public ModeChangedEventArgs(TimerMode mode)
        {
            m_Mode = mode;
        }

        public TimerMode Mode
        {
            get
            {
                return m_Mode;
            }
        }
    }
}
