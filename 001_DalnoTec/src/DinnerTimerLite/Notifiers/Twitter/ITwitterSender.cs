namespace DalnoTec.DinnerTimerLite.Notifiers.Twitter
{
    using DalnoTec.DinnerTimer.Plugins.Notifiers.Twitter;

    /// <summary>
    /// Posts a message as a status update of the account in the settings.
    /// </summary>
    public interface ITwitterSender
    {
        void SendMessage(TwitterAccessSettings settings, string message);
    }
}
