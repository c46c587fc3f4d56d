/*
 * Carries a window opacity level with an event; QuickTimer.SetOpacity passes the requested level
 * through without checking it.
 */
using System;

namespace DalnoTec.DinnerTimerLite.EventArguments
{
    public class SetOpacityEventArgs : EventArgs
    {
        private double m_OpacityLevel;

        public SetOpacityEventArgs(double opacityLevel)
        {
            m_OpacityLevel = opacityLevel;
        }

        public double OpacityLevel
        {
            get
            {
                return m_OpacityLevel;
            }
        }
    }
}
