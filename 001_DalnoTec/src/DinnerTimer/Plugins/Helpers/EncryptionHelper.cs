namespace DalnoTec.DinnerTimer.Plugins.Helpers
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Protects stored passwords with the current user's data protection key; the stored text is
    /// Base64 of the protected bytes.
    /// </summary>
    public static class EncryptionHelper
    {
        public static string Encrypt(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            byte[] protectedData = ProtectedData.Protect(data, null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(protectedData);
        }

        public static string Decrypt(string text)
        {
            byte[] protectedData = Convert.FromBase64String(text);
            byte[] data = ProtectedData.Unprotect(protectedData, null, DataProtectionScope.CurrentUser);
            return Encoding.UTF8.GetString(data);
        }
    }
}
