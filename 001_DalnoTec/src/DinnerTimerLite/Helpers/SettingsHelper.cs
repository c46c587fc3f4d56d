using System;
using System.IO;
using System.Xml.Serialization;

using DalnoTec.DinnerTimerLite.Notifiers;

namespace DalnoTec.DinnerTimerLite.Helpers
{
    /// <summary>
    /// Reads and writes settings as XML files.
    /// </summary>
    public static class SettingsHelper
    {
        /// <summary>
        /// Returns null when the file does not exist, so the caller fills in defaults.
        /// </summary>
        public static NotifierSettingCollection Load(string fileName, Type type)
        {
            if (!File.Exists(fileName))
            {
                return null;
            }

            XmlSerializer serializer = new XmlSerializer(type);
            using (StreamReader reader = new StreamReader(fileName))
            {
                return (NotifierSettingCollection)serializer.Deserialize(reader);
            }
        }

        public static void Save(string fileName, object settings, Type type)
        {
            XmlSerializer serializer = new XmlSerializer(type);
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                serializer.Serialize(writer, settings);
            }
        }
    }
}
