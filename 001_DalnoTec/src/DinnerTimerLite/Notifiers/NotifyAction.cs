namespace DalnoTec.DinnerTimerLite.Notifiers
{
    /// <summary>
    /// What a notifier does when the event of a setting occurs.
    /// </summary>
    public enum NotifyAction
    {
        DontRun,
        RunOnce
    }
}
