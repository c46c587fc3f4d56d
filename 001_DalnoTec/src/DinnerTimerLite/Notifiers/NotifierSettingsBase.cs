using DalnoTec.DinnerTimerLite.SettingsUI;

namespace DalnoTec.DinnerTimerLite.Notifiers
{
    /// <summary>
    /// A settings page for one notifier, shown by SettingsUI.Settings.
    /// </summary>
    public class NotifierSettingsBase : SettingsBase
    {
        private INotifier m_Notifier;

        public NotifierSettingsBase(INotifier notifier)
        {
            m_Notifier = notifier;
        }

        protected INotifier Notifier
        {
            get { return m_Notifier; }
        }
    }
}
