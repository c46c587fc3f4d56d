/*
 * Returns per-user settings folders under the local application data folder: one for the app, and
 * one for notifiers nested inside it. Each folder is created on request, so a returned path
 * already exists.
 */
using System;
using System.IO;

namespace DalnoTec.DinnerTimerLite.Helpers
{
    public static class DirectoriesHelper
    {
        private const string APP_CONFIG_PATH = @"DalnoTec\DinnerTimerLite";
        private const string NOTIFIER_CONFIG_PATH = @"DalnoTec\DinnerTimerLite\Notifiers";

        public static string GetAppSettingsPath()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            path = Path.Combine(path, APP_CONFIG_PATH);
            // CreateDirectory also builds any missing parent folders, so the DalnoTec level needs
            // no separate step.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return path;
        }

        public static string GetNotifiersSettingsPath()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            path = Path.Combine(path, NOTIFIER_CONFIG_PATH);
            // The check runs on every call. Asking for this path first also creates the app folder
            // above it, because CreateDirectory makes missing parents.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return path;
        }
    }
}
