/*
 * Tests the Twitter notifier against a local RecordingServer, which keeps each raw request it
 * receives as text and answers with a fixed reply. The tests check the sender's POST body and
 * Basic authorization header, routing through a proxy, the settings page's send-now button and its
 * error box, and passwords kept out of the saved file. They also cover posting from timer stages,
 * silence when disabled and keyword filling. The constructor points the status-update URL setting
 * at the server for each test, and Dispose closes the server before the base teardown.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DalnoTec.DinnerTimer.Plugins.Notifiers.Twitter;
using DalnoTec.DinnerTimerLite;
using DalnoTec.DinnerTimerLite.Helpers;
using DalnoTec.DinnerTimerLite.Notifiers;
using DalnoTec.DinnerTimerLite.Notifiers.Twitter;
using DalnoTec.DinnerTimerLite.Settings;
using Xunit;
using SettingsForm = DalnoTec.DinnerTimerLite.SettingsUI.Settings;

namespace DinnerTimerLite.Tests
{
    public class TwitterTests : QuickTimerTest
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets a fresh server and request list.
        /// </summary>
        private readonly RecordingServer m_Service = new RecordingServer("<status><id>1</id></status>");

        public TwitterTests()
        {
            // Written into application settings so every post in the test reaches the local
            // server.
            DalnoTec.DinnerTimerLite.Properties.Settings.Default["TwitterStatusUpdateUrl"] = m_Service.Url + "statuses/update.xml";
        }

        public override void Dispose()
        {
            m_Service.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// Builds the expected header: "cook:s3cret" as UTF-8 bytes, base64-encoded, after "Basic
        /// ".
        /// </summary>
        private static string Basic(string account)
        {
            return "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(account));
        }

        /// <summary>
        /// The account lives on the notifier's settings collection, which is cast to the
        /// Twitter-specific type.
        /// </summary>
        private static TwitterAccessSettings Account(TwitterNotifier notifier)
        {
            return ((TwitterNotifierSettingsCollection)notifier.Settings).TwitterAccessSettings;
        }

        private static void SetAction(TwitterNotifier notifier, NotifyType notifyType, NotifyAction action)
        {
            notifier.Settings[notifyType].Action = action;
        }

        [Fact]
        public void SenderPostsTheStatusWithBasicAuthentication()
        {
            TwitterAccessSettings account = new TwitterAccessSettings();
            account.UserName = "cook";
            account.SetPassword("s3cret");
            // The text holds a space, "!" and "&", so the body shows them percent-encoded as %20,
            // %21 and %26.
            new TwitterSender().SendMessage(account, "Dinner Time! & more");

            string request = m_Service.Requests[0];
            // The request line comes first and the body last, so EndsWith checks the status field.
            Assert.StartsWith("POST /statuses/update.xml ", request);
            Assert.Contains("Authorization: " + Basic("cook:s3cret"), request);
            Assert.EndsWith("status=Dinner%20Time%21%20%26%20more", request);
        }

        [Fact]
        public void SenderGoesThroughTheProxyWhenAsked()
        {
            // Names under .test are reserved and don't resolve, so the post can only arrive
            // through the proxy.
            DalnoTec.DinnerTimerLite.Properties.Settings.Default["TwitterStatusUpdateUrl"] = "http://status.test/statuses/update.xml";
            using (RecordingServer proxy = new RecordingServer(string.Empty))
            {
                TwitterAccessSettings account = new TwitterAccessSettings();
                account.UserName = "cook";
                account.SetPassword("pw");
                account.UseProxyServer = true;
                account.ProxyHost = "127.0.0.1";
                account.ProxyPort = proxy.Port;
                account.ProxyUsername = "porter";
                account.SetProxyPassword("door");
                new TwitterSender().SendMessage(account, "via proxy");

                Assert.True(WaitFor(() => proxy.Count > 0));
                // The last recorded request is checked, since more than one may reach the proxy.
                string request = proxy.Requests[proxy.Count - 1];
                // Through a proxy, the request line carries the absolute URL rather than just the
                // path.
                Assert.StartsWith("POST http://status.test/statuses/update.xml ", request);
                Assert.EndsWith("status=via%20proxy", request);
            }
        }

        [Fact]
        public void SendNowPostsTheSelectedMessageAndShowsAnErrorWhenThePostFails()
        {
            using (SettingsForm form = new SettingsForm(Twitter))
            {
                form.Show();
                // The first tab's first control is the Twitter account page.
                TwitterNotifierSettings page = (TwitterNotifierSettings)Field<TabControl>(form, "tabControlPages").TabPages[0].Controls[0];
                Field<TextBox>(page, "textBoxUserName").Text = "cook";
                Field<TextBox>(page, "textBoxPassword").Text = "pw";
                Field<ListView>(page, "listViewMessages").Items[0].Selected = true;
                Button sendNow = Field<Button>(page, "buttonSendNow");
                sendNow.PerformClick();

                Assert.Equal(1, m_Service.Count);
                Assert.Contains("Authorization: " + Basic("cook:pw"), m_Service.Requests[0]);
                // The posted text is the selected message with its {{RunMins}} keyword unfilled,
                // percent-encoded.
                Assert.Contains("for%20%7B%7BRunMins%7D%7D%20minutes", m_Service.Requests[0]);

                // With the server closed the post fails, and the page shows an error box captioned
                // with the notifier's name.
                m_Service.Dispose();
                string caption = null;
                WhenShown(IsMessageBox, box => { caption = box.Text; box.Close(); });
                sendNow.PerformClick();
                Assert.Equal("Twitter Notifier", caption);
            }
        }

        [Fact]
        public void PasswordsAreStoredEncryptedAndReadBackAfterARestart()
        {
            using (SettingsForm form = new SettingsForm(Twitter))
            {
                form.Show();
                TabControl tabs = Field<TabControl>(form, "tabControlPages");
                Field<TextBox>(tabs.TabPages[0].Controls[0], "textBoxPassword").Text = "tw1tter-pass";
                // Checking the first message, TimerStarted, sets its action to RunOnce.
                Field<ListView>(tabs.TabPages[0].Controls[0], "listViewMessages").Items[0].Checked = true;
                tabs.SelectedIndex = 1;
                Field<CheckBox>(tabs.TabPages[1].Controls[0], "checkBoxUseProxyServer").Checked = true;
                Field<TextBox>(tabs.TabPages[1].Controls[0], "textBoxPassword").Text = "proxy-pass";
                Field<Button>(form, "buttonOK").PerformClick();
            }
            // The saved notifier file must not contain either password as plain text.
            string file = File.ReadAllText(Path.Combine(DirectoriesHelper.GetAppSettingsPath(), "Notifiers", "TwitterNotifier.xml"));
            Assert.DoesNotContain("tw1tter-pass", file);
            Assert.DoesNotContain("proxy-pass", file);

            // Initialising and loading again reads the file back as a restart would, so the
            // passwords and proxy flag come back from storage.
            QuickTimer.Initialize();
            QuickTimer.LoadSettings(null);
            Assert.Equal("tw1tter-pass", Account(Twitter).GetPassword());
            Assert.Equal("proxy-pass", Account(Twitter).GetProxyPassword());
            Assert.True(Account(Twitter).UseProxyServer);
            Assert.Equal(NotifyAction.RunOnce, Twitter.Settings[NotifyType.TimerStarted].Action);
        }

        [Fact]
        public void StartedAndEndPointMessagesArePostedFromTheTimer()
        {
            Account(Twitter).UserName = "cook";
            // Started and EndPoint are set to RunOnce, so the timer posts once at start and once
            // at the end point.
            SetAction(Twitter, NotifyType.Started, NotifyAction.RunOnce);
            SetAction(Twitter, NotifyType.EndPoint, NotifyAction.RunOnce);
            TimerModule timerModule = QuickTimer.TimerModules[0];
            timerModule.SetRunTime(this, new TimeOption(5));
            timerModule.Start(this);

            Assert.True(WaitFor(() => m_Service.Count == 1));
            // Only the text up to "[Sent" is matched, so the rest of the message need not be
            // known.
            string expected = "Starting dinner timer for 5 minutes. Dinner will be ready at " + timerModule.CompleteTime.ToShortTimeString() + ". [Sent";
            Assert.Contains("status=" + Uri.EscapeDataString(expected), m_Service.Requests[0]);

            // Backdating so one second of the five minutes remains brings the end point within the
            // wait.
            timerModule.SetNewStartTime(this, DateTime.Now.AddMinutes(-5).AddSeconds(1));
            Assert.True(WaitFor(() => m_Service.Count == 2));
            Assert.Contains("status=" + Uri.EscapeDataString("Dinner Time!"), m_Service.Requests[1]);
            timerModule.Stop(this);
        }

        [Fact]
        public void ADisabledNotifierOrAMessageLeftOnDontRunPostsNothing()
        {
            RecordingSender sender = new RecordingSender();
            TwitterNotifier notifier = new TwitterNotifier(sender);
            notifier.LoadSettings();
            SetAction(notifier, NotifyType.Started, NotifyAction.RunOnce);
            notifier.Enabled = false;
            // The witness shows when each notification has gone out, so the missing post is
            // checked only after delivery.
            RecordingNotifier witness = new RecordingNotifier(true);
            using (TimerModule timerModule = NewTimerModule(notifier, witness))
            {
                timerModule.SetRunTime(this, new TimeOption(5));
                timerModule.Start(this);
                Assert.True(WaitFor(() => witness.Count(NotifyType.TimerStarted) == 1));
                timerModule.Stop(this);
                Assert.True(WaitFor(() => witness.Count(NotifyType.TimerStopped) == 1));

                // Only Started was set to RunOnce, so of start and stop only the start posts.
                notifier.Enabled = true;
                timerModule.Start(this);
                Assert.True(WaitFor(() => sender.Messages.Count == 1));
                timerModule.Stop(this);
                Assert.True(WaitFor(() => witness.Count(NotifyType.TimerStopped) == 2));
                // The pause gives a stray second post time to appear before the test asserts
                // exactly one.
                System.Threading.Thread.Sleep(300);
                Assert.Single(sender.Messages);
            }
        }

        [Fact]
        public void KeywordsAreFilledFromTheTimerAndLeftWithoutOne()
        {
            TimerModule timerModule = QuickTimer.TimerModules[0];
            timerModule.SetRunTime(this, new TimeOption(10));
            timerModule.Start(this);
            // Backdated 7.5 minutes into a 10-minute run, just under 2.5 minutes remain, which
            // MinsRemaining shows as 3, so part minutes count up.
            timerModule.SetNewStartTime(this, DateTime.Now.AddMinutes(-7).AddSeconds(-30));
            string message = "{{RunMins}} {{MinsRemaining}} {{EndTime}}";
            Assert.Equal("10 3 " + timerModule.CompleteTime.ToShortTimeString(), KeyWordHelper.ReplaceKeyWords(message, Twitter, timerModule));
            // With no timer, the keywords stay as written.
            Assert.Equal(message, KeyWordHelper.ReplaceKeyWords(message, Twitter, null));
            timerModule.Stop(this);
        }
    }
}
