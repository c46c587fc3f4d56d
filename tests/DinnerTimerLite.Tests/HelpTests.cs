/*
 * Drives the help-menu links, the About box and the update check through their forms. Private
 * fields are reached by reflection, and URLs or dialog results are captured instead of shown.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DalnoTec.DinnerTimerLite;
using DalnoTec.DinnerTimerLite.Forms;
using Xunit;

namespace DinnerTimerLite.Tests
{
    public class HelpTests : QuickTimerTest
    {
        [Fact]
        public void ResourceLinksAndNotifiersHandTheirAddressToOnShowWebPage()
        {
            List<string> urls = new List<string>();
            // Collects each address QuickTimer raises, in order, so the three menu clicks and the
            // direct notifier call can be compared as one list.
            QuickTimer.OnShowWebPage += (sender, e) => urls.Add(e.URL);
            using (DinnerTimer form = new DinnerTimer())
            {
                Field<ToolStripMenuItem>(form, "dinnerTimercomToolStripMenuItem").PerformClick();
                Field<ToolStripMenuItem>(form, "larderWarecomToolStripMenuItem").PerformClick();
                Field<ToolStripMenuItem>(form, "recipieBooksToolStripMenuItem").PerformClick();
            }
            Twitter.ShowWebPage(this, "http://www.kitchen-clock.example");
            // The first three entries come from the menu items, in click order; the last is the
            // address passed directly.
            Assert.Equal(new[] { "http://www.kitchenclock.example/", "http://www.pantry.example/", "http://www.pantry.example/Books/", "http://www.kitchen-clock.example" }, urls);
        }

        [Fact]
        public void AboutShowsTheProductNameAndVersion()
        {
            using (About about = new About())
            {
                Assert.Equal("Dinner Timer Lite", Field<Label>(about, "labelProduct").Text);
                Assert.Equal("Version 1.0.0.0", Field<Label>(about, "labelVersion").Text);
            }
        }

        /// <summary>
        /// Points the update-check setting at a URL, opens the check form, and waits up to 30
        /// seconds for the check to finish. It then confirms that the download link is visible only
        /// when the title announces a newer version, and returns the title.
        /// </summary>
        private static string CheckForUpdatesTitle(string url)
        {
            DalnoTec.DinnerTimerLite.Properties.Settings.Default["UpdateCheckUrl"] = url;
            using (CheckForUpdates form = new CheckForUpdates())
            {
                form.Show();
                Label title = Field<Label>(form, "labelTitle");
                // The check's handler drops its checker last, when all it shows is set.
                WaitFor(() => Field<object>(form, "versionChecker") == null, 30000);
                Assert.Equal(title.Text.StartsWith("A Newer"), Field<LinkLabel>(form, "linkLabelDownload").Visible);
                return title.Text;
            }
        }

        [Fact]
        public void CheckForUpdatesTellsNewerSameAndUnreachable()
        {
            string details = "<ApplicationUpdateDetails><Version>{0}</Version><ReleaseDate>2026-12-01T00:00:00</ReleaseDate><Comments>Fixes</Comments></ApplicationUpdateDetails>";
            using (RecordingServer newer = new RecordingServer(string.Format(details, "1.2.0.0")))
                Assert.Equal("A Newer Version of LazyLoad is Available.", CheckForUpdatesTitle(newer.Url + "LatestVersion.xml"));
            using (RecordingServer same = new RecordingServer(string.Format(details, "1.0.0.0")))
                Assert.Equal("You are running the latest version.", CheckForUpdatesTitle(same.Url + "LatestVersion.xml"));

            string url;
            // Disposing the server stops its listener at once, so the URL kept here points to a
            // port that no longer accepts connections, which drives the error path.
            using (RecordingServer closed = new RecordingServer(string.Empty))
                url = closed.Url + "LatestVersion.xml";
            bool errorShown = false;
            // Registered before the form opens, so the error message box that the failed check
            // shows is closed automatically and its appearance recorded.
            WhenShown(IsMessageBox, box => { errorShown = true; box.Close(); });
            Assert.Equal("An Error Occured.", CheckForUpdatesTitle(url));
            Assert.True(errorShown);
        }
    }
}
