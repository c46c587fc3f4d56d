/*
 * Signature for handlers of balloon requests, taking the sender and a ShowBaloonEventArgs.
 */
using DalnoTec.DinnerTimer.Plugins.EventArguments;

namespace DalnoTec.DinnerTimerLite.Notifiers
{
    public delegate void ShowBaloonEventHandler(object sender, ShowBaloonEventArgs e);
}
