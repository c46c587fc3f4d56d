/*
 * Extends the base notifier settings collection with Twitter access settings, kept alongside the
 * inherited enabled flag and notifier list.
 */
using System;

namespace DalnoTec.DinnerTimer.Plugins.Notifiers.Twitter
{
    [Serializable()]
    public class TwitterNotifierSettingsCollection : DinnerTimerLite.Notifiers.NotifierSettingCollection
    {
        #region Properties

        public TwitterAccessSettings TwitterAccessSettings
        {
            get { return twitterAccessSettings; }
            set { twitterAccessSettings = value; }
        }
        /// <summary>
        /// Initialized here so a new collection starts with usable access settings, not null.
        /// </summary>
        TwitterAccessSettings twitterAccessSettings = new TwitterAccessSettings();
        #endregion
    }

}
