/*
 * Holds five opacity levels, one per timer stage. The defaults rise from 0.25 when stopped,
 * through 0.5 while running and 0.75 near the end, to 1 at completion and when overdone.
 */
using System;

namespace DalnoTec.DinnerTimerLite.Settings
{
    /// <summary>
    /// The window's opacity (0 to 1) at each stage of a timer; it grows as the end comes near.
    /// </summary>
    [Serializable]
    public class OpacityScheme
    {
        private double m_RunningLevel = 0.5;
        private double m_StoppedLevel = 0.25;
        private double m_NearTimeLevel = 0.75;
        private double m_TimerCompleteLevel = 1;
        private double m_OverDoneLevel = 1;

        /// <summary>
        /// The setters store any value without checking it, so a range of 0 to 1 holds only if
        /// callers keep to it.
        /// </summary>
        public double RunningLevel
        {
            get { return m_RunningLevel; }
            set { m_RunningLevel = value; }
        }

        public double StoppedLevel
        {
            get { return m_StoppedLevel; }
            set { m_StoppedLevel = value; }
        }

        public double NearTimeLevel
        {
            get { return m_NearTimeLevel; }
            set { m_NearTimeLevel = value; }
        }

        public double TimerCompleteLevel
        {
            get { return m_TimerCompleteLevel; }
            set { m_TimerCompleteLevel = value; }
        }

        public double OverDoneLevel
        {
            get { return m_OverDoneLevel; }
            set { m_OverDoneLevel = value; }
        }
    }
}
