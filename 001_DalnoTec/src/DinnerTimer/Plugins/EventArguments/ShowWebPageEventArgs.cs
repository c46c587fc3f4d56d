namespace DalnoTec.DinnerTimer.Plugins.EventArguments
{
    using DalnoTec.DinnerTimerLite.EventArguments;

    /// <summary>
    /// A notifier's request to open a web page; it is the application's OpenWebPageEventArgs, so
    /// the request can be handed on to QuickTimer.OnShowWebPage as it is.
    /// </summary>
    public class ShowWebPageEventArgs : OpenWebPageEventArgs
    {
        public ShowWebPageEventArgs(string URL)
            : base(URL)
        {
        }
    }
}
