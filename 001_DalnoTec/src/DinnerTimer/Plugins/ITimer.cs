namespace DalnoTec.DinnerTimer.Plugins
{
    using System;

    /// <summary>
    /// The timer details a notifier reads when it is told of a timer event.
    /// </summary>
    public interface ITimer
    {
        string Title { get; }

        bool Running { get; }

        DateTime StartTime { get; }

        TimeSpan RunTime { get; }

        DateTime CompleteTime { get; }
    }
}
