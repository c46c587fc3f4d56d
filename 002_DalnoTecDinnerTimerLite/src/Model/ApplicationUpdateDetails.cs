/*
 * Holds the version, release date and comment text that describe an application update. Version
 * starts as a default Version, and the comments start empty.
 */
using System;

namespace DalnoTec.DinnerTimerLite.Model
{
    public class ApplicationUpdateDetails
    {
        private DateTime releaseDate;
        private Version version = new Version();
        private string comments = string.Empty;

        public Version Version
        {
            get { return version; }
            set { version = value; }
        }

        public DateTime ReleaseDate
        {
            get { return releaseDate; }
            set { releaseDate = value; }
        }

        public string Comments
        {
            get { return comments; }
            set
            {
                comments = value;
                // Each double line feed becomes a line feed followed by a carriage return, so
                // "a\n\nb" is stored as "a\n\rb".
                comments = comments.Replace("\n\n", "\n\r");
            }
        }
    }
}
