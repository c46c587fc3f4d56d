/*
 * Carries the keep-on-top flag with an event, as a read-only value fixed when the object is built.
 */
using System;

namespace DalnoTec.DinnerTimerLite.EventArguments
{
    public class KeepOnTopEventArgs : EventArgs
    {
        private bool m_State;

        public KeepOnTopEventArgs(bool state)
        {
            m_State = state;
        }

        public bool State
        {
            get
            {
                return m_State;
            }
        }
    }
}
