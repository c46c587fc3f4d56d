using System.Collections.Generic;

namespace DalnoTec.DinnerTimerLite.Notifiers
{
    /// <summary>
    /// The notifiers told of a timer's events.
    /// </summary>
    public class NotifierCollection : List<INotifier>
    {
    }
}
