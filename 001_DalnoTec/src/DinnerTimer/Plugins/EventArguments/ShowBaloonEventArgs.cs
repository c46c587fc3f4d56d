/*
 * Carries the data for one balloon notification as event arguments: a delay, a title, a message
 * and a tool-tip icon. The constructor stores them once, and the read-only properties hand them
 * back unchanged.
 */
using System;
using System.Windows.Forms;

namespace DalnoTec.DinnerTimer.Plugins.EventArguments
{
    public class ShowBaloonEventArgs : EventArgs
    {
        int m_Delay;
        string m_Title;
        string m_Message;
        ToolTipIcon m_Icon;

        /// <summary>
        /// Initialise a new instance of ShowBaloonEventArgs
        /// </summary>
        public ShowBaloonEventArgs(int delay, string title, string message, ToolTipIcon icon)
        {
            // Values are stored as given, with no checks, so a null title or message or a negative
            // delay passes through to whoever reads them.
            m_Delay = delay;
            m_Title = title;
            m_Message = message;
            m_Icon = icon;
        }

        /// <summary>
        /// Delay
        /// </summary>
        public int Delay
        {
            get
            {
                return m_Delay;
            }
        }

        /// <summary>
        /// Title
        /// </summary>
        public string Title
        {
            get
            {
                return m_Title;
            }
        }

        /// <summary>
        /// Message
        /// </summary>
        public string Message
        {
            get
            {
                return m_Message;
            }
        }

        /// <summary>
        /// Icon
        /// </summary>
        public ToolTipIcon Icon
        {
            get
            {
                return m_Icon;
            }
        }
    }
}
