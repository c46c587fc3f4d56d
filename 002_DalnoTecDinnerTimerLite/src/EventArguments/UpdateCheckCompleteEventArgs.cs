using System;

using DalnoTec.DinnerTimerLite.Model;

namespace DalnoTec.DinnerTimerLite.EventArguments
{
    /// <summary>
    /// The result of an update check: the latest version's details, or the error that stopped it.
    /// </summary>
    public class UpdateCheckCompleteEventArgs : EventArgs
    {
        private ApplicationUpdateDetails m_Details;
        private Exception m_Error;

        public UpdateCheckCompleteEventArgs(ApplicationUpdateDetails details, Exception error)
        {
            m_Details = details;
            m_Error = error;
        }

        public ApplicationUpdateDetails Details
        {
            get
            {
                return m_Details;
            }
        }

        public Exception Error
        {
            get
            {
                return m_Error;
            }
        }
    }
}
