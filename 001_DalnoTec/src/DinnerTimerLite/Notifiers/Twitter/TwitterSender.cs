/*
 * Each SendMessage call builds and sends one form-encoded POST and blocks until the whole response
 * is read. The account and proxy details come from TwitterAccessSettings. The message itself
 * becomes the only form field.
 */
namespace DalnoTec.DinnerTimerLite.Notifiers.Twitter
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;
    using DalnoTec.DinnerTimer.Plugins.Notifiers.Twitter;

    /// <summary>
    /// Posts the message to the status-update address in the program's settings, with basic
    /// authentication, through the proxy when the settings ask for one. A failed post throws.
    /// </summary>
    public class TwitterSender : ITwitterSender
    {
        public void SendMessage(TwitterAccessSettings settings, string message)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(
                DalnoTec.DinnerTimerLite.Properties.Settings.Default.TwitterStatusUpdateUrl);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // With this off, the body is sent along with the headers instead of waiting for a 100
            // Continue reply.
            request.ServicePoint.Expect100Continue = false;

            // For example, user "a" with password "b" gives "a:b", which is sent as "Basic YTpi".
            string account = settings.UserName + ":" + settings.GetPassword();
            request.Headers[HttpRequestHeader.Authorization] =
                "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(account));

            if (settings.UseProxyServer)
            {
                WebProxy proxy = new WebProxy(settings.ProxyHost, settings.ProxyPort);
                proxy.BypassProxyOnLocal = settings.ProxyBypassOnLocal;
                if (!string.IsNullOrEmpty(settings.ProxyBypassList))
                {
                    // Entries are split on semicolons with empty ones dropped, so "a;;b;" gives
                    // "a" and "b".
                    proxy.BypassList = settings.ProxyBypassList.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                }
                // Proxy credentials are set only when a proxy user name is stored.
                if (!string.IsNullOrEmpty(settings.ProxyUsername))
                {
                    proxy.Credentials = new NetworkCredential(settings.ProxyUsername, settings.GetProxyPassword());
                }
                request.Proxy = proxy;
            }

            // The message is percent-escaped, so "Done at 7:30" is sent as
            // "status=Done%20at%207%3A30".
            byte[] body = Encoding.UTF8.GetBytes("status=" + Uri.EscapeDataString(message));
            // The length counts UTF-8 bytes rather than characters, and it must be set before the
            // request stream is opened.
            request.ContentLength = body.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }

            // An error status makes GetResponse throw. Reading to the end and disposing the
            // response frees the connection.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                reader.ReadToEnd();
            }
        }
    }
}
