namespace DalnoTec.DinnerTimerLite.Notifiers.Twitter
{
    using System;

    /// <summary>
    /// The message posted for one event; keywords such as {{RunMins}} are filled when it is sent.
    /// </summary>
    [Serializable()]
    public class TwitterNotifierSetting : NotifierSettingBase
    {
        private string m_Message = string.Empty;

        public TwitterNotifierSetting()
        {
        }

        public TwitterNotifierSetting(NotifyType notifyType, string message, NotifyAction action)
            : base(notifyType, action)
        {
            m_Message = message;
        }

        public string Message
        {
            get { return m_Message; }
            set { m_Message = value; }
        }
    }
}
