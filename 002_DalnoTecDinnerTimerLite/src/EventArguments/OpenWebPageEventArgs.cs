/*
 * Event data that carries one URL string, set at construction and read-only afterwards.
 */
using System;


namespace DalnoTec.DinnerTimerLite.EventArguments
{
	/// <summary>
	/// Summary description for EventArguments.
	/// </summary>
	public class OpenWebPageEventArgs : EventArgs
    {
        private string m_URL = string.Empty;

        public OpenWebPageEventArgs(string URL)
        {
            // Stored as given, so a null argument replaces the empty-string default with null.
            m_URL = URL;
        }

        public string URL
        {
            get
            {
                return m_URL;
            }
        }
    }
}
