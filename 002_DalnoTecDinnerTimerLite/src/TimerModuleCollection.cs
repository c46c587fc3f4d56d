using System.Collections.Generic;

namespace DalnoTec.DinnerTimerLite
{
    /// <summary>
    /// Collection of Timer Modules.
    /// </summary>
    public class TimerModuleCollection : List<TimerModule>
    {
        /// <summary>
        /// Any timers from this collection Running?
        /// </summary>
        /// <returns></returns>
        public bool HasRunningTimers()
        {
            // Stops at the first running timer; an empty collection returns false.
            foreach (TimerModule result in this)
            {
                if (result.Running)
                    return true;
            }
            return false;
        }
    }
}
