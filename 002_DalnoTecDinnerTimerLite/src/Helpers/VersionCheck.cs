/*
 * Loads an XML document from the configured update address on a thread-pool thread and reads the
 * version, release date and comments from it. It reports the result through UpdateCheckComplete.
 * CheckVersion returns at once; the event fires later on the pool thread, so a handler that
 * touches controls must marshal to the UI thread.
 */
using System;
using System.Threading;
using System.Xml;

using DalnoTec.DinnerTimerLite.EventArguments;
using DalnoTec.DinnerTimerLite.Model;

namespace DalnoTec.DinnerTimerLite.Helpers
{
    /// <summary>
    /// Reads the latest version's details from the update address in the program's settings, off
    /// the UI thread, then raises UpdateCheckComplete with the details or the error.
    /// </summary>
    public class VersionCheck
    {
        public event EventHandler<UpdateCheckCompleteEventArgs> UpdateCheckComplete;

        public void CheckVersion()
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.ReadLatestVersion));
        }

        private void ReadLatestVersion(object state)
        {
            // Exactly one of details and error ends up non-null.
            ApplicationUpdateDetails details = null;
            Exception error = null;
            try
            {
                XmlDocument document = new XmlDocument();
                document.Load(Properties.Settings.Default.UpdateCheckUrl);

                details = new ApplicationUpdateDetails();
                // A missing element makes SelectSingleNode return null, so the InnerText read
                // throws and control lands in the catch.
                details.Version = new Version(document.SelectSingleNode("/ApplicationUpdateDetails/Version").InnerText);
                details.ReleaseDate = XmlConvert.ToDateTime(
                    document.SelectSingleNode("/ApplicationUpdateDetails/ReleaseDate").InnerText,
                    XmlDateTimeSerializationMode.Local);
                details.Comments = document.SelectSingleNode("/ApplicationUpdateDetails/Comments").InnerText;
            }
            catch (Exception ex)
            {
                // Drops any partly filled details, so a failure never passes half-read values.
                details = null;
                error = ex;
            }

            // Copying the delegate first means an unsubscribe between the check and the call
            // cannot leave a null to invoke.
            EventHandler<UpdateCheckCompleteEventArgs> handler = UpdateCheckComplete;
            if (handler != null)
            {
                handler(this, new UpdateCheckCompleteEventArgs(details, error));
            }
        }
    }
}
