using System;
using System.ComponentModel;
using DalnoTec.DinnerTimerLite.Notifiers.Bubble;
using DalnoTec.DinnerTimerLite.Notifiers.Email;
using DalnoTec.DinnerTimerLite.Notifiers.HTTPGet;
using DalnoTec.DinnerTimerLite.Notifiers.MSN;
using DalnoTec.DinnerTimerLite.Notifiers.Skype;
using DalnoTec.DinnerTimerLite.Notifiers.Sound;
using DalnoTec.DinnerTimerLite.Notifiers.SMS;
using DalnoTec.DinnerTimerLite.Notifiers.WebSerivce;
using DalnoTec.DinnerTimerLite.Notifiers.WinForms;
using System.Xml.Serialization;

namespace DalnoTec.DinnerTimerLite.Notifiers
{
    /// <summary>
    /// A collection of settings that define the desired notification for a 
    /// given event.
    /// </summary>
    [Serializable()]
    [XmlInclude(typeof(WinFormsNotifierSetting))]
    [XmlInclude(typeof(SoundNotifierSetting))]
    [XmlInclude(typeof(EmailNotifierSetting))]
    [XmlInclude(typeof(EmailNotifierSettingCollection))]
    [XmlInclude(typeof(MSNNotifierSetting))]
    [XmlInclude(typeof(SkypeNotifierSetting))]
    [XmlInclude(typeof(SMSNotifierSetting))]
    [XmlInclude(typeof(HTTPGetNotifierSetting))]
    [XmlInclude(typeof(BubbleNotifierSetting))]
    [XmlInclude(typeof(WebServiceNotifierSetting))]
    [XmlInclude(typeof(Twitter.TwitterNotifierSetting))]
    public class NotifierSettingCollection
    {
        /// <summary>
        /// New and deserialized collections without this element start enabled.
        /// </summary>
        private bool m_Enabled = true;
        /// <summary>
        /// Each item's concrete type must be listed in an XmlInclude above, or serializing it
        /// fails.
        /// </summary>
        private BindingList<NotifierSettingBase> m_Settings
            = new BindingList<NotifierSettingBase>();

        #region Constructor
        public NotifierSettingCollection()
        {
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets whether any notifiers are to be executed when 
        /// this event occurs. defaults to true.
        /// </summary>
        public virtual bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        /// <summary>
        /// Gets the collection of notification settings and
        /// specifics.
        /// </summary>
        public BindingList<NotifierSettingBase> EventSettings
        {
            // Read-only property returning the live list; XmlSerializer fills it by adding items
            // rather than replacing it.
            get { return m_Settings; }
        }


        /// <summary>
        /// Gets a notifier setting by it's type.
        /// </summary>
        [XmlIgnore()]
        public NotifierSettingBase this[NotifyType type]
        {
            get
            {
                foreach (NotifierSettingBase setting in this.EventSettings)
                {
                    // Returns the first match only; if two settings share a type, later ones are
                    // never reached by this lookup.
                    if (setting.NotifierType == type) return setting;
                }
                // Null means no setting of that type is configured; callers must check before use.
                return null;
            }
        }

        #endregion
    }
}
