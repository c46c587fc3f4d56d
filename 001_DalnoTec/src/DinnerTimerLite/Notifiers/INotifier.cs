using System.Collections.Generic;

using DalnoTec.DinnerTimer.Plugins;

namespace DalnoTec.DinnerTimerLite.Notifiers
{
    /// <summary>
    /// A notifier told of timer events; NotifierBase provides the settings and event members.
    /// </summary>
    public interface INotifier
    {
        event ShowBalloonEventHandler OnShowBalloon;
        event ShowWebPageEventHandler OnShowWebPage;

        bool Enabled { get; set; }

        string Title { get; }

        string Description { get; }

        void Notify(ITimer timer, NotifyType notifyType);

        List<NotifierSettingsBase> GetSettingsControls();

        void LoadSettings();

        void SaveSettings();
    }
}
