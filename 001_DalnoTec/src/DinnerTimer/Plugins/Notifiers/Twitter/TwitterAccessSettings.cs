/*
 * Holds a Twitter user name and password plus optional proxy details as a serializable settings
 * object. Both passwords are stored in encrypted form. SetPassword and SetProxyPassword encrypt
 * through EncryptionHelper, and GetPassword and GetProxyPassword decrypt. Each getter returns an
 * empty string when nothing is stored.
 */
namespace DalnoTec.DinnerTimer.Plugins.Notifiers.Twitter
{
    using System;
    using DalnoTec.DinnerTimer.Plugins.Helpers;

    [Serializable]
    public class TwitterAccessSettings
    {
        public string UserName { get; set; }

        /// <summary>
        /// Holds encrypted text, so set it through SetPassword; GetPassword passes whatever is
        /// stored here to Decrypt.
        /// </summary>
        public string Password { get; set; }

        public void SetPassword(string twitterPassword)
        {
            Password = EncryptionHelper.Encrypt(twitterPassword);
        }

        public string GetPassword()
        {
            // A null or empty value skips Decrypt and yields string.Empty, so an unset password
            // never reaches EncryptionHelper.
            if (!string.IsNullOrEmpty(Password))
            {
                return EncryptionHelper.Decrypt(Password);
            }
            else
            {
                return string.Empty;
            }
        }

        #region Proxy Settings


        public string ProxyHost { get; set; }

        public int ProxyPort { get; set; }

        /// <summary>
        /// Proxy use is off until this is set.
        /// </summary>
        private bool useProxyServer = false;
        public bool UseProxyServer
        {
            get { return useProxyServer; }
            set { useProxyServer = value; }
        }

        public string ProxyBypassList { get; set; }

        public bool ProxyBypassOnLocal { get; set; }

        public string ProxyUsername { get; set; }

        /// <summary>
        /// Holds encrypted text written by SetProxyPassword and read back through GetProxyPassword.
        /// </summary>
        public string ProxyPassword { get; set; }

        public void SetProxyPassword(string proxyPassword)
        {
            ProxyPassword = EncryptionHelper.Encrypt(proxyPassword);
        }

        public string GetProxyPassword()
        {
            if (!string.IsNullOrEmpty(ProxyPassword))
            {
                return EncryptionHelper.Decrypt(ProxyPassword);
            }
            else
            {
                return string.Empty;
            }
        }

        #endregion
    }
}
