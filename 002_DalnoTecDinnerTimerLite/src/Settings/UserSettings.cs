/*
 * Holds the user's choices as one serializable object: the list of time options and the default
 * among them, the tray and keep-on-top flags, colour and opacity objects, and four warning
 * durations. A plain construction gives an empty option list, a null default and the field
 * defaults below. CreateNew is the way to get the preset options. Every property reads or writes
 * its field directly, with no checks, so a caller can store null or a negative time.
 */
using System;

namespace DalnoTec.DinnerTimerLite.Settings
{
    /// <summary>
    /// The user's settings, kept as XML in the application settings folder. Warning times are in
    /// ticks (100 ns units).
    /// </summary>
    [Serializable]
    public class UserSettings
    {
        /// <summary>
        /// Starts empty; only CreateNew, or a setter call such as one made while reading a saved
        /// file, fills it.
        /// </summary>
        private TimeOptionCollection m_TimeOptions = new TimeOptionCollection();
        /// <summary>
        /// Null until CreateNew or a setter gives it a value.
        /// </summary>
        private TimeOption m_DefaultTimeOption;
        private bool m_SendToTrayOnMinimize = false;
        private bool m_SendToTrayOnClose = false;
        private bool m_KeepOnTop = false;
        private ColorSettings m_ColorSettings = new ColorSettings();
        private OpacityScheme m_OpacityScheme = new OpacityScheme();
        /// <summary>
        /// 30 seconds is 30 × 10,000,000 = 300,000,000 ticks; the other durations below follow the
        /// same rule (20 s, 40 s, 1 min = 600,000,000).
        /// </summary>
        private long m_EndPointCloseWarningTime = new TimeSpan(0, 0, 30).Ticks;
        private long m_OverEndPointFirstWarningTime = new TimeSpan(0, 0, 20).Ticks;
        private long m_OverEndPointSecondWarningTime = new TimeSpan(0, 0, 40).Ticks;
        private long m_StopAllNotifiersAfterEndpoint = new TimeSpan(0, 1, 0).Ticks;

        /// <summary>
        /// New settings, with the preset time options and the first of them as the default. The
        /// constructor leaves the list empty, so reading a file does not add the presets twice.
        /// </summary>
        public static UserSettings CreateNew()
        {
            UserSettings settings = new UserSettings();
            settings.TimeOptions.Populate();
            // This depends on Populate having added at least one option, since the default is read
            // from index 0 straight after it.
            settings.DefaultTimeOption = settings.TimeOptions[0];
            return settings;
        }

        /// <summary>
        /// The setter replaces the whole collection, so anything holding the old one no longer sees
        /// changes made to this object.
        /// </summary>
        public TimeOptionCollection TimeOptions
        {
            get { return m_TimeOptions; }
            set { m_TimeOptions = value; }
        }

        public TimeOption DefaultTimeOption
        {
            get { return m_DefaultTimeOption; }
            set { m_DefaultTimeOption = value; }
        }

        public bool SendToTrayOnMinimize
        {
            get { return m_SendToTrayOnMinimize; }
            set { m_SendToTrayOnMinimize = value; }
        }

        public bool SendToTrayOnClose
        {
            get { return m_SendToTrayOnClose; }
            set { m_SendToTrayOnClose = value; }
        }

        public bool KeepOnTop
        {
            get { return m_KeepOnTop; }
            set { m_KeepOnTop = value; }
        }

        public ColorSettings ColorSettings
        {
            get { return m_ColorSettings; }
            set { m_ColorSettings = value; }
        }

        public OpacityScheme OpacityScheme
        {
            get { return m_OpacityScheme; }
            set { m_OpacityScheme = value; }
        }

        /// <summary>
        /// Times are stored as raw ticks; dividing by TimeSpan.TicksPerSecond gives seconds, so
        /// 300,000,000 becomes 30.
        /// </summary>
        public long EndPointCloseWarningTime
        {
            get { return m_EndPointCloseWarningTime; }
            set { m_EndPointCloseWarningTime = value; }
        }

        public long OverEndPointFirstWarningTime
        {
            get { return m_OverEndPointFirstWarningTime; }
            set { m_OverEndPointFirstWarningTime = value; }
        }

        public long OverEndPointSecondWarningTime
        {
            get { return m_OverEndPointSecondWarningTime; }
            set { m_OverEndPointSecondWarningTime = value; }
        }

        public long StopAllNotifiersAfterEndpoint
        {
            get { return m_StopAllNotifiersAfterEndpoint; }
            set { m_StopAllNotifiersAfterEndpoint = value; }
        }
    }
}
