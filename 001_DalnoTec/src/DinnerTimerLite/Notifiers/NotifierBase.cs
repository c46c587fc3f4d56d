using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using DalnoTec.DinnerTimer.Plugins;
using DalnoTec.DinnerTimer.Plugins.EventArguments;
using DalnoTec.DinnerTimer.Plugins.Helpers;
using DalnoTec.DinnerTimerLite.Helpers;

namespace DalnoTec.DinnerTimerLite.Notifiers
{
    public delegate void ShowBalloonEventHandler(object sender, ShowBalloonEventArgs e);
    public delegate void ShowWebPageEventHandler(object sender, ShowWebPageEventArgs e);

    /// <summary>
    /// Abstract base class. All notifiers derive from this.
    /// </summary>
    public abstract class NotifierBase
    {
        private Dictionary<NotifyType, NotifyAction> m_PlayerActions = new Dictionary<NotifyType, NotifyAction>();

        public event ShowBalloonEventHandler OnShowBalloon;
        public event ShowWebPageEventHandler OnShowWebPage;

        private bool m_Running = false;
        private bool m_AllNotifiersStop = false;

        private NotifierSettingCollection m_Settings;

        private bool disposed;

        protected void RaiseOnShowBalloon(object sender, ShowBalloonEventArgs e)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // check and the call cannot cause a null call.
            ShowBalloonEventHandler handler = OnShowBalloon;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        protected void RaiseOnShowWebPage(object sender, ShowWebPageEventArgs e)
        {
            ShowWebPageEventHandler handler = OnShowWebPage;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the notifier is Enabled.
        /// Getter reads from Settings.Enabled.
        /// Setter writes to Settings.Enabled (allowing data-binding to GUI controls).
        /// If you need more processing on Enabled you should override these.
        /// Remeber to call the base implementation.
        /// </summary>
        /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
        public virtual bool Enabled
        {
            // Throws if settings have not been loaded yet, because Settings is null until
            // LoadSettings runs.
            get { return this.Settings.Enabled; }
            set { this.Settings.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is running.
        /// </summary>
        /// <value><c>true</c> if running; otherwise, <c>false</c>.</value>
        public virtual bool Running
        {
            get { return m_Running; }
            set
            {
                // Setting Running to true clears any earlier stop-all request, so a new run is not
                // stopped at once.
                m_Running = value;
                if (m_Running == true)
                {
                    m_AllNotifiersStop = false;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether [all notifiers stop].
        /// </summary>
        /// <value><c>true</c> if [all notifiers stop]; otherwise, <c>false</c>.</value>
        public virtual bool AllNotifiersStop
        {
            get { return m_AllNotifiersStop; }
        }

        /// <summary>
        /// Stops all notifiers.
        /// </summary>
        public virtual void StopAllNotifiers()
        {
            // This only raises the flag; nothing here stops running work, so derived notifiers
            // must check AllNotifiersStop themselves.
            m_AllNotifiersStop = true;
        }

        /// <summary>
        /// Gets or sets the settings.
        /// </summary>
        /// <value>The settings.</value>
        public virtual NotifierSettingCollection Settings
        {
            get
            {
                return m_Settings;
            }
            protected set
            {
                m_Settings = value;
            }
        }

        /// <summary>
        /// Creates the settings collection.
        /// It must be the type of Settings that Notifier Content instances
        /// are expecting.
        /// </summary>
        /// <returns></returns>
        public virtual NotifierSettingCollection CreateSettingsCollection()
        {
            return new NotifierSettingCollection();
        }
        
        /// <summary>
        /// Loads the settings from file.
        /// </summary>
        protected virtual void LoadSettingsFromFile()
        {
            // The file is always read as NotifierSettingCollection, whatever type
            // CreateSettingsCollection produces, so derived collection types need this method
            // overridden.
            m_Settings = (NotifierSettingCollection)SettingsHelper.Load(GetFileName(), typeof(NotifierSettingCollection));
        }
        
        /// <summary>
        /// Loads the settings.
        /// </summary>
        public void LoadSettings()
        {
            // If loading throws, the finally block still installs defaults and applies them before
            // the exception propagates to the caller.
            Trace.WriteLine(String.Format("{0} loading settings",this.GetType().Name));
            try
            {
                LoadSettingsFromFile();
            }
            finally
            {
                // A null collection after loading means no usable file existed, so a fresh
                // collection is created and filled with defaults.
                if (Settings == null)
                {
                    Settings = this.CreateSettingsCollection();
                    PopulateDefaultSettings();
                }
                // Settings may still be null if an override of CreateSettingsCollection returns
                // null, and UpdateFromSettings is then skipped.
                if (Settings != null)
                {
                    UpdateFromSettings();
                }
            }
        }

        /// <summary>
        /// Saves the settings to file.
        /// </summary>
        protected virtual void SaveSettingsToFile()
        {
            // Saved as NotifierSettingCollection to match the type LoadSettingsFromFile reads
            // back.
            SettingsHelper.Save(GetFileName(), Settings, typeof(NotifierSettingCollection));
        }

        /// <summary>
        /// Saves the settings.
        /// </summary>
        public virtual void SaveSettings()
        {
            SaveSettingsToFile();
            // Reloading straight after saving makes the in-memory settings match what was written
            // and runs UpdateFromSettings again.
            LoadSettings();
        }

        /// <summary>
        /// Does the action defined in the given setting.
        /// </summary>
        /// <param name="setting">The setting.</param>
        public virtual void DoAction(NotifierSettingBase setting)
        {
        }

        /// <summary>
        /// Shows the web page.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="URL">The URL.</param>
        public virtual void ShowWebPage(object sender, string URL)
        {
            RaiseOnShowWebPage(sender, new ShowWebPageEventArgs(URL));
        }

        /// <summary>
        /// Shows the balloon.
        /// </summary>
        public virtual void ShowBalloon(object sender, int delay,
            string title, string message, ToolTipIcon icon)
        {
            RaiseOnShowBalloon(sender, new ShowBalloonEventArgs(delay, title, message, icon));
        }

        /// <summary>
        /// Populates the default settings.
        /// </summary>
        protected virtual void PopulateDefaultSettings()
        {
        }

        /// <summary>
        /// Updates from settings.
        /// </summary>
        protected virtual void UpdateFromSettings()
        {
        }

        /// <summary>
        /// Gets the name of the file for persisted settings.
        /// </summary>
        /// <returns></returns>
        protected virtual string GetFileName()
        {
            string path = DirectoriesHelper.GetAppSettingsPath();
            string notifierPath = Path.Combine(path, "Notifiers");
            // The Notifiers folder is created on demand, so loading and saving work on first run.
            if (!Directory.Exists(notifierPath))
            {
                Directory.CreateDirectory(notifierPath);
            }
            // One file per concrete class, named after the type, so two notifiers of the same
            // class share one settings file.
            return Path.Combine(notifierPath, this.GetType().Name + ".xml");
        }

        /// <summary>
        /// Dictionaries of Actions to perform in the Players assigned to the system when 
        /// different NotifyTypes are raised.
        /// </summary>
        /// <value>The player actions.</value>
        protected virtual Dictionary<NotifyType, NotifyAction> PlayerActions
        {
            get { return m_PlayerActions; }
        }

        /// <summary>
        /// Gets the NotifyAction assigned to the requested NotifyType.
        /// If the Dictionary doesn't contain the requested NotifyAction then the base
        /// implementation returns NotifyAction.DontRun.
        /// </summary>
        /// <param name="notifyType">Type of the notify.</param>
        /// <returns></returns>
        protected virtual NotifyAction GetPlayerAction(NotifyType notifyType)
        {
            // Any NotifyType that has no entry falls back to DontRun rather than throwing.
            if (this.PlayerActions.ContainsKey(notifyType))
            {
                return m_PlayerActions[notifyType];
            }
            return NotifyAction.DontRun;
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // A second call does nothing, and a call with disposing false never changes state.
            if (disposing && !disposed)
            {
                try
                {
                    // After disposal PlayerActions is null, so GetPlayerAction would throw.
                    m_PlayerActions = null;
                }
                finally
                {
                    disposed = true;
                }
            }
        }

        /// <summary>
        /// Releases unmanaged and managed resources
        /// </summary>
        public void Dispose()
        {
            // No finalizer is declared, so Dispose(false) is never called from here.
            Dispose(true);
        }
    }
}
