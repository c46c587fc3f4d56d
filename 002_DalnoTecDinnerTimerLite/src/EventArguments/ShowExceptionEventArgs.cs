using System;

namespace DalnoTec.DinnerTimerLite.EventArguments
{
    /// <summary>
    /// An error to show the user: what was being done, and the exception.
    /// </summary>
    public class ShowExceptionEventArgs : EventArgs
    {
        private string m_Message;
        private Exception m_Exception;

        public ShowExceptionEventArgs(string message, Exception exception)
        {
            m_Message = message;
            m_Exception = exception;
        }

        public string Message
        {
            get
            {
                return m_Message;
            }
        }

        public Exception Exception
        {
            get
            {
                return m_Exception;
            }
        }
    }
}
