/*
 * Carries the data for one tray balloon tip as event arguments. The delay, title, message and
 * Windows Forms ToolTipIcon are fixed by the constructor and exposed through read-only properties,
 * so a handler cannot change them. No value is checked, so a null title or message passes straight
 * through.
 */
namespace DalnoTec.DinnerTimer.Plugins.EventArguments
{
    using System;
    using System.Windows.Forms;

    public class ShowBalloonEventArgs : EventArgs
    {
        private int m_Delay;
        private string m_Title;
        private string m_Message;
        private ToolTipIcon m_Icon;

        public ShowBalloonEventArgs(int delay, string title, string message, ToolTipIcon icon)
        {
            m_Delay = delay;
            m_Title = title;
            m_Message = message;
            m_Icon = icon;
        }

        public int Delay
        {
            get { return m_Delay; }
        }

        public string Title
        {
            get { return m_Title; }
        }

        public string Message
        {
            get { return m_Message; }
        }

        public ToolTipIcon Icon
        {
            get { return m_Icon; }
        }
    }
}
