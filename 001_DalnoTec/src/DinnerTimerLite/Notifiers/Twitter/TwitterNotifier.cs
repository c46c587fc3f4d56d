/*
 * Posts timer notifications to Twitter as a plug-in notifier built on NotifierBase. Notify tracks
 * the running state from Started and Stopped. It then looks up the TwitterNotifierSetting for the
 * event, expands keywords in its message and passes the text to an ITwitterSender. The account and
 * proxy details it sends with are stored on the settings collection. DoAction sends a given
 * setting's message without a timer. Settings are loaded and saved as a
 * TwitterNotifierSettingsCollection, and PopulateDefaultSettings seeds eleven entries, each set to
 * DontRun.
 */
namespace DalnoTec.DinnerTimerLite.Notifiers.Twitter
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Windows.Forms;
    using DalnoTec.DinnerTimer.Plugins;
    using DalnoTec.DinnerTimer.Plugins.Controllers;
    using DalnoTec.DinnerTimer.Plugins.Notifiers.Twitter;
    using DalnoTec.DinnerTimerLite.Helpers;

    public class TwitterNotifier : NotifierBase, INotifier, IDisposable
    {
        /// <summary>
        /// Performs the actual posting; the second constructor lets a caller supply a different
        /// ITwitterSender.
        /// </summary>
        private ITwitterSender twitterSender;


        /// <summary>
        /// Chains to the injecting constructor with a new TwitterSender.
        /// </summary>
        public TwitterNotifier()
            : this(new TwitterSender())
        { }

        public TwitterNotifier(ITwitterSender twitterSender)
        {
            this.twitterSender = twitterSender;
        }

        public void Notify(ITimer timer, NotifyType notifyType)
        {
            // Running changes before the message lookup, so Started and Stopped update state even
            // when no message is set to run; other types leave it as it was.
            switch (notifyType)
            {
                case NotifyType.Started:
                    this.Running = true;
                    break;

                case NotifyType.Stopped:
                    this.Running = false;
                    break;
            }

            // If the stored entry is not a TwitterNotifierSetting, the as-cast gives null and
            // nothing is sent; only the RunOnce action sends.
            TwitterNotifierSetting setting = this.Settings[notifyType] as TwitterNotifierSetting;
            if ((setting != null) &&
                (setting.Action == NotifyAction.RunOnce))
            {
                // Placeholders such as {{RunMins}} and {{EndTime}} are filled from this notifier
                // and the timer.
                string message = KeyWordHelper.ReplaceKeyWords(setting.Message, this, timer);

                Trace.WriteLine(message, "Twitter Notify");


                // The account and proxy details come from the collection as a whole, not from the
                // per-event setting.
                twitterSender.SendMessage(this.TwitterNotifierSetting.TwitterAccessSettings, message);
            }
        }

        public string Title
        {
            get
            {
                return "Twitter Notifier";
            }
        }

        public string Description
        {
            get
            {
                return "Sends notification messages via your Twitter account.";
            }
        }

        /// <summary>
        /// Returns two settings pages, account first and then proxy, each bound to this notifier.
        /// </summary>
        public List<NotifierSettingsBase> GetSettingsControls()
        {
            List<NotifierSettingsBase> plugins = new List<NotifierSettingsBase>();

            plugins.Add(new TwitterNotifierSettings(this));
            plugins.Add(new TwitterNotifierProxySettings(this));

            return plugins;
        }

        public override NotifierSettingCollection CreateSettingsCollection()
        {
            return new TwitterNotifierSettingsCollection();
        }

        protected override void LoadSettingsFromFile()
        {
            // Loading as the concrete collection type lets the TwitterNotifierSetting property's
            // cast succeed afterwards.
            this.Settings = SettingsHelper.Load(GetFileName(), typeof(TwitterNotifierSettingsCollection));
        }

        protected override void SaveSettingsToFile()
        {
            SettingsHelper.Save(GetFileName(), this.Settings, typeof(TwitterNotifierSettingsCollection));
        }

        public override void DoAction(NotifierSettingBase setting)
        {
            TwitterNotifierSetting messageSetting = setting as TwitterNotifierSetting;
            if (messageSetting != null)
            {
                // No timer is available here, so keywords are expanded with a null timer; what
                // timer-based keywords become is up to KeyWordHelper.
                string message = KeyWordHelper.ReplaceKeyWords(messageSetting.Message, this, null);

                twitterSender.SendMessage(this.TwitterNotifierSetting.TwitterAccessSettings, message);
            }
        }

        protected override void PopulateDefaultSettings()
        {
            // Every default is DontRun, so nothing is posted until an event is enabled. The last
            // six types start with empty messages.
            AddSetting(new TwitterNotifierSetting(NotifyType.Started, "Starting dinner timer for {{RunMins}} minutes. Dinner will be ready at {{EndTime}}. [Sent by Dinner Timer Lite (http://www.kitchen-clock.example)]", NotifyAction.DontRun));
            AddSetting(new TwitterNotifierSetting(NotifyType.Stopped, "I'm off to eat dinner now. [Sent by Dinner Timer Lite (http://www.kitchen-clock.example)]", NotifyAction.DontRun));
            AddSetting(new TwitterNotifierSetting(NotifyType.EndPointClose, "My dinners almost ready. {{MinsRemaining}} minutes remaining. [Sent by Dinner Timer Lite (http://www.kitchen-clock.example)]", NotifyAction.DontRun));
            AddSetting(new TwitterNotifierSetting(NotifyType.EndPoint, "Dinner Time! [Sent by Dinner Timer Lite (http://www.kitchen-clock.example)]", NotifyAction.DontRun));
            AddSetting(new TwitterNotifierSetting(NotifyType.EndPointMissed1, "Looks like my dinners burnt (again). [Sent by Dinner Timer Lite (http://www.kitchen-clock.example)]", NotifyAction.DontRun));
            AddSetting(new TwitterNotifierSetting(NotifyType.EndPointMissed2, string.Empty, NotifyAction.DontRun));
            AddSetting(new TwitterNotifierSetting(NotifyType.ApplicationExit, string.Empty, NotifyAction.DontRun));
            AddSetting(new TwitterNotifierSetting(NotifyType.ApplicationStarted, string.Empty, NotifyAction.DontRun));
            AddSetting(new TwitterNotifierSetting(NotifyType.Event, string.Empty, NotifyAction.DontRun));
            AddSetting(new TwitterNotifierSetting(NotifyType.EventClose, string.Empty, NotifyAction.DontRun));
            AddSetting(new TwitterNotifierSetting(NotifyType.AboutToStart, string.Empty, NotifyAction.DontRun));
        }

        private void AddSetting(TwitterNotifierSetting setting)
        {
            // Appends without checking for an existing entry of the same notify type.
            this.Settings.EventSettings.Add(setting);
        }

        /// <summary>
        /// Left empty because Notify and DoAction read the settings each time they send.
        /// </summary>
        protected override void UpdateFromSettings()
        {
        }

        /// <summary>
        /// Direct cast of the base Settings; it throws InvalidCastException if Settings holds a
        /// different collection type.
        /// </summary>
        private TwitterNotifierSettingsCollection TwitterNotifierSetting
        {
            get
            {
                return (TwitterNotifierSettingsCollection)this.Settings;
            }
        }
    }
}
