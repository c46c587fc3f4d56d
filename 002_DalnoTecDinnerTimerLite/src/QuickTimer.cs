/*
 * Central static hub of the program. It owns the user settings, the notifier list and the timer
 * modules, and turns requests from menus and forms into static events that the main window
 * handles. Start-up must call Initialize, which builds the notifiers and one timer module, before
 * LoadSettings, which reads the settings, hands them to each timer and raises OnKeepOnTopChanged
 * and then OnSettingsLoaded. Notifier balloon and web-page requests are forwarded through the same
 * static events. Closing writes the settings back to disk, and Dispose on the single instance
 * disposes the timer modules.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using DalnoTec.DinnerTimerLite.EventArguments;
using DalnoTec.DinnerTimerLite.Helpers;
using DalnoTec.DinnerTimerLite.Notifiers;
using DalnoTec.DinnerTimerLite.Notifiers.Twitter;
using DalnoTec.DinnerTimerLite.Settings;

namespace DalnoTec.DinnerTimerLite
{
    /// <summary>
    /// The hub the forms and controls call: it holds the settings, the notifiers and the timer
    /// modules, and raises the events the main window acts on.
    /// </summary>
    public sealed class QuickTimer : IDisposable
    {
        public delegate void OnKeepOnTopEventHandler(object sender, KeepOnTopEventArgs e);
        public delegate void OnSetOnOpacityEventHandler(object sender, SetOpacityEventArgs e);
        public delegate void OnShowWebPageEventHandler(object sender, OpenWebPageEventArgs e);
        public delegate void OnShowExceptionEventHandler(object sender, ShowExceptionEventArgs e);
        public delegate void OnShowBalloonEventHandler(object sender, ShowBalloonEventArgs e);
        public delegate void OnApplicationClosingEventHandler(object sender, FormClosingEventArgs e);

        /// <summary>
        /// Static events keep every subscriber reachable for the life of the process unless it
        /// unsubscribes.
        /// </summary>
        public static event OnKeepOnTopEventHandler OnKeepOnTopChanged;
        public static event OnSetOnOpacityEventHandler OnSetOpacity;
        public static event EventHandler OnShowSetTime;
        public static event EventHandler OnShowAbout;
        public static event EventHandler OnShowSettings;
        public static event EventHandler OnShowAdjustStartTime;
        public static event EventHandler OnCheckForUpdates;
        public static event OnShowWebPageEventHandler OnShowWebPage;
        public static event OnShowExceptionEventHandler OnShowException;
        public static event EventHandler OnSettingsLoaded;
        public static event OnShowBalloonEventHandler OnShowBalloon;
        public static event OnApplicationClosingEventHandler OnApplicationClosing;

        /// <summary>
        /// GetUserSettingsFileName joins this onto the folder from
        /// DirectoriesHelper.GetAppSettingsPath.
        /// </summary>
        private const string USER_SETTINGS_FILE = "UserSettings.xml";

        /// <summary>
        /// The one instance exists so that Dispose can be called; every other member is static and
        /// works on the static fields below.
        /// </summary>
        private static readonly QuickTimer m_Instance = new QuickTimer();
        private static readonly CommandLineArguments m_CommandLineArguments = new CommandLineArguments();
        /// <summary>
        /// Null until LoadSettings runs; after that it is always set, to loaded or default values.
        /// </summary>
        private static UserSettings m_Settings;
        private static NotifierCollection m_Notifiers;
        /// <summary>
        /// ShowGetTimerTitle reads index 0, so Initialize must have filled this first.
        /// </summary>
        private static TimerModuleCollection m_TimerModules;

        private QuickTimer()
        {
        }

        #region Properties

        public static QuickTimer Instance
        {
            get { return m_Instance; }
        }

        public static CommandLineArguments CommandLineArguments
        {
            get { return m_CommandLineArguments; }
        }

        public static UserSettings Settings
        {
            get { return m_Settings; }
        }

        public static NotifierCollection Notifiers
        {
            get { return m_Notifiers; }
        }

        public static TimerModuleCollection TimerModules
        {
            get { return m_TimerModules; }
        }

        #endregion

        /// <summary>
        /// Creates the notifiers and the timer module that notifies them. Call LoadSettings next.
        /// </summary>
        public static void Initialize()
        {
            // The notifiers are created first because the timer module is built with the
            // collection.
            m_Notifiers = new NotifierCollection();
            m_Notifiers.Add(new EventNotifier());
            m_Notifiers.Add(new TwitterNotifier());
            foreach (INotifier notifier in m_Notifiers)
            {
                // Each notifier's balloon and web-page requests are routed through this class's
                // static events.
                notifier.OnShowBalloon += new ShowBalloonEventHandler(notifier_OnShowBalloon);
                notifier.OnShowWebPage += new ShowWebPageEventHandler(notifier_OnShowWebPage);
            }

            m_TimerModules = new TimerModuleCollection();
            // The only timer module; its title stays empty until ShowGetTimerTitle sets one.
            m_TimerModules.Add(new TimerModule(m_Notifiers, String.Empty));
        }

        #region Settings

        /// <summary>
        /// Reads the user's and the notifiers' settings. A file that cannot be read is reported
        /// through OnShowException, and its defaults are used.
        /// </summary>
        public static void LoadSettings(object sender)
        {
            try
            {
                // A missing file gives defaults with no error; an unreadable or malformed file
                // throws and falls to the catch.
                m_Settings = LoadUserSettings();
            }
            catch (Exception ex)
            {
                m_Settings = UserSettings.CreateNew();
                RaiseOnShowException(sender, new ShowExceptionEventArgs("Unable to load the settings.", ex));
            }

            // Needs Initialize first. Each notifier loads on its own, so one failure is reported
            // and the loop goes on to the next.
            foreach (INotifier notifier in m_Notifiers)
            {
                try
                {
                    notifier.LoadSettings();
                }
                catch (Exception ex)
                {
                    RaiseOnShowException(sender, new ShowExceptionEventArgs(
                        String.Format("Unable to load the {0} settings.", notifier.Title), ex));
                }
            }

            // Runs after the catch, so the timers always get settings, either loaded or default.
            foreach (TimerModule timerModule in m_TimerModules)
            {
                timerModule.UpdateSettings(m_Settings);
            }

            // The window learns the keep-on-top state first; OnSettingsLoaded then tells listeners
            // that every setting is ready.
            RaiseOnKeepOnTopChanged(sender, new KeepOnTopEventArgs(m_Settings.KeepOnTop));
            RaiseEvent(OnSettingsLoaded, sender);
        }

        public static void SaveSettings()
        {
            // Nothing here catches. If writing the user file throws, the notifiers' settings are
            // not saved and the exception reaches the caller.
            SettingsHelper.Save(GetUserSettingsFileName(), m_Settings, typeof(UserSettings));
            foreach (INotifier notifier in m_Notifiers)
            {
                notifier.SaveSettings();
            }
        }

        private static UserSettings LoadUserSettings()
        {
            string fileName = GetUserSettingsFileName();
            // A first run with no file yet is not an error.
            if (!File.Exists(fileName))
            {
                return UserSettings.CreateNew();
            }

            XmlSerializer serializer = new XmlSerializer(typeof(UserSettings));
            // The using block closes the file even when Deserialize throws.
            using (StreamReader reader = new StreamReader(fileName))
            {
                return (UserSettings)serializer.Deserialize(reader);
            }
        }

        private static string GetUserSettingsFileName()
        {
            return Path.Combine(DirectoriesHelper.GetAppSettingsPath(), USER_SETTINGS_FILE);
        }

        #endregion

        #region Requests

        public static void SetOpacity(object sender, double level)
        {
            // Copies the delegate before the null check, so a late unsubscribe cannot leave a null
            // to call.
            OnSetOnOpacityEventHandler handler = OnSetOpacity;
            if (handler != null)
                handler(sender, new SetOpacityEventArgs(level));
        }

        public static void ShowSetTime(object sender)
        {
            RaiseEvent(OnShowSetTime, sender);
        }

        public static void ShowAbout(object sender)
        {
            RaiseEvent(OnShowAbout, sender);
        }

        public static void ShowSettings(object sender)
        {
            RaiseEvent(OnShowSettings, sender);
        }

        public static void ShowAdjustStartTime(object sender)
        {
            RaiseEvent(OnShowAdjustStartTime, sender);
        }

        public static void CheckForUpdates(object sender, bool userRequested)
        {
            RaiseEvent(OnCheckForUpdates, sender);
        }

        public static void ShowWebPage(object sender, string url)
        {
            RaiseOnShowWebPage(sender, new OpenWebPageEventArgs(url));
        }

        /// <summary>
        /// Asks for the current timer's title.
        /// </summary>
        public static void ShowGetTimerTitle(object sender)
        {
            TimerModule timerModule = m_TimerModules[0];
            // Cancel in the input box returns an empty string, which becomes the title. Passing -1
            // for both positions keeps the box at its default place on screen.
            timerModule.Title = Interaction.InputBox("Title of the timer :", "Dinner Timer Lite - Set title", timerModule.Title, -1, -1);
        }

        /// <summary>
        /// With a timer running, asks the window whether to quit; it may cancel the close.
        /// </summary>
        public static void QueryQuit(object sender, FormClosingEventArgs e)
        {
            // With no timer running, the close goes ahead without asking; a handler can set
            // e.Cancel to keep the window open.
            if (m_TimerModules.HasRunningTimers())
            {
                OnApplicationClosingEventHandler handler = OnApplicationClosing;
                if (handler != null)
                    handler(sender, e);
            }
        }

        public static void Closing()
        {
            // Exceptions from SaveSettings reach the caller here.
            SaveSettings();
        }

        #endregion

        #region Raise events

        /// <summary>
        /// The caller reads the event field when it passes it in, so the handler gets the delegate
        /// as it stood at that moment, and a null means no subscribers.
        /// </summary>
        private static void RaiseEvent(EventHandler handler, object sender)
        {
            if (handler != null)
                handler(sender, EventArgs.Empty);
        }

        private static void RaiseOnShowWebPage(object sender, OpenWebPageEventArgs e)
        {
            OnShowWebPageEventHandler handler = OnShowWebPage;
            if (handler != null)
                handler(sender, e);
        }

        private static void RaiseOnShowException(object sender, ShowExceptionEventArgs e)
        {
            OnShowExceptionEventHandler handler = OnShowException;
            if (handler != null)
                handler(sender, e);
        }

        private static void RaiseOnKeepOnTopChanged(object sender, KeepOnTopEventArgs e)
        {
            OnKeepOnTopEventHandler handler = OnKeepOnTopChanged;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// Rebuilds the plugin's balloon arguments as this program's ShowBalloonEventArgs, copying
        /// the delay, title, message and icon.
        /// </summary>
        private static void notifier_OnShowBalloon(object sender, DalnoTec.DinnerTimer.Plugins.EventArguments.ShowBalloonEventArgs e)
        {
            OnShowBalloonEventHandler handler = OnShowBalloon;
            if (handler != null)
                handler(sender, new ShowBalloonEventArgs(e.Delay, e.Title, e.Message, e.Icon));
        }

        /// <summary>
        /// Unlike the balloon handler, this passes the plugin's arguments on as they are.
        /// </summary>
        private static void notifier_OnShowWebPage(object sender, DalnoTec.DinnerTimer.Plugins.EventArguments.ShowWebPageEventArgs e)
        {
            RaiseOnShowWebPage(sender, e);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes the timer modules.
        /// </summary>
        public void Dispose()
        {
            // Guards against Dispose being called before Initialize, when there are no modules
            // yet.
            if (m_TimerModules != null)
            {
                foreach (TimerModule timerModule in m_TimerModules)
                {
                    timerModule.Dispose();
                }
            }
        }

        #endregion
    }
}
