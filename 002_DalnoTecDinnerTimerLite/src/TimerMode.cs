namespace DalnoTec.DinnerTimerLite
{
    /// <summary>
    /// What the time display shows: the clock, the time left, or the time since start.
    /// </summary>
    public enum TimerMode
    {
        Time,
        Countdown,
        Elapsed
    }
}
