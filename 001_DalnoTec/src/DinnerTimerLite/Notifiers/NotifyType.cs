namespace DalnoTec.DinnerTimerLite.Notifiers
{
    /// <summary>
    /// Timer and application events a notifier is told of.
    /// </summary>
    public enum NotifyType
    {
        TimerStarted,
        TimerStopped,
        TimerTick,
        TimerDesiredTick,
        TimerAlmostComplete,
        TimerComplete,
        TimerOverRun1,
        TimerOverRun2,
        StopAllTimers,
        ApplicationExit,
        ApplicationStarted,
        Event,
        EventClose,
        AboutToStart,

        // The notifiers' names for the timer events above.
        Started = TimerStarted,
        Stopped = TimerStopped,
        EndPointClose = TimerAlmostComplete,
        EndPoint = TimerComplete,
        EndPointMissed1 = TimerOverRun1,
        EndPointMissed2 = TimerOverRun2
    }
}
