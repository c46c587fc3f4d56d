/*
 * Exercises the options dialog end to end. It ticks and unticks notifiers, adds, edits and
 * declines to delete time options, and opens a notifier's own pages. Each test then re-runs
 * Initialize and LoadSettings to check what reached the settings files. It also checks that
 * damaged files are reported and replaced by defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DalnoTec.DinnerTimerLite;
using DalnoTec.DinnerTimerLite.Helpers;
using DalnoTec.DinnerTimerLite.Notifiers;
using DalnoTec.DinnerTimerLite.Settings;
using DalnoTec.DinnerTimerLite.SettingsUI;
using Xunit;
using SettingsForm = DalnoTec.DinnerTimerLite.SettingsUI.Settings;

namespace DinnerTimerLite.Tests
{
    public class OptionsTests : QuickTimerTest
    {
        /// <summary>
        /// Reads tab captions in tab order, which is the order the dialog added its pages.
        /// </summary>
        private static List<string> PageTitles(SettingsForm form)
        {
            List<string> titles = new List<string>();
            foreach (TabPage page in Field<TabControl>(form, "tabControlPages").TabPages)
                titles.Add(page.Text);
            return titles;
        }

        /// <summary>
        /// Controls[0] is the page control the dialog placed on that tab, cast to the caller's page
        /// type.
        /// </summary>
        private static T Page<T>(SettingsForm form, int index)
        {
            return (T)(object)Field<TabControl>(form, "tabControlPages").TabPages[index].Controls[0];
        }

        [Fact]
        public void UntickedNotifierIsDisabledAndStaysSoAfterARestart()
        {
            using (SettingsForm form = new SettingsForm())
            {
                form.Show();
                Assert.Equal(new[] { "Notifiers", "Time options" }, PageTitles(form));
                ListView list = Field<ListView>(Page<Notifiers>(form, 0), "listView1");
                Assert.Equal("Twitter Notifier", list.Items[1].Text);
                Assert.Equal("Sends notification messages via your Twitter account.", list.Items[1].SubItems[1].Text);
                // Index 1 is the notifier the shared Twitter property also returns. Unticking it
                // should disable only that notifier.
                list.Items[1].Checked = false;
                Field<Button>(form, "buttonOK").PerformClick();
            }
            Assert.False(Twitter.Enabled);
            Assert.True(QuickTimer.Notifiers[0].Enabled);

            // Running Initialize and LoadSettings again stands for a restart, so the flag must
            // come back from the saved file.
            QuickTimer.Initialize();
            QuickTimer.LoadSettings(null);
            Assert.False(Twitter.Enabled);
        }

        [Fact]
        public void TimeOptionsAreAddedEditedAndKeptAcrossARestart()
        {
            using (SettingsForm form = new SettingsForm())
            {
                form.Show();
                Field<TabControl>(form, "tabControlPages").SelectedIndex = 1;
                TimeOptionsSettings page = Page<TimeOptionsSettings>(form, 1);
                ListView list = Field<ListView>(page, "listViewTimeOptions");
                // 19 is the number of preset time options a fresh settings file gets.
                Assert.Equal(19, list.Items.Count);

                // The answer must be registered before the click, because the click opens a modal
                // dialog and does not return until that dialog closes.
                WhenShown(f => f is EditTimeOption, dialog =>
                {
                    Field<TextBox>(dialog, "textBoxName").Text = "Pasta";
                    Field<NumericUpDown>(dialog, "numericUpDownMinutes").Value = 11;
                    Field<Button>(dialog, "buttonOK").PerformClick();
                });
                // Adding appends the new option at the end, so the 20th row (index 19) holds the
                // new option and shows "11 min".
                Field<Button>(page, "buttonAdd").PerformClick();
                Assert.Equal(20, list.Items.Count);
                Assert.Equal("11 min", list.Items[19].SubItems[1].Text);

                list.Items[0].Selected = true;
                WhenShown(f => f is EditTimeOption, dialog =>
                {
                    Field<NumericUpDown>(dialog, "numericUpDownMinutes").Value = 4;
                    Field<Button>(dialog, "buttonOK").PerformClick();
                });
                Field<Button>(page, "buttonEdit").PerformClick();
                Assert.Equal("4 min", list.Items[0].SubItems[1].Text);

                // Answering No to the confirmation leaves the list unchanged, so the count stays
                // 20.
                WhenShown(IsMessageBox, box => box.DialogResult = DialogResult.No);
                Field<Button>(page, "buttonDelete").PerformClick();
                Assert.Equal(20, list.Items.Count);

                Field<Button>(form, "buttonOK").PerformClick();
            }

            QuickTimer.Initialize();
            QuickTimer.LoadSettings(null);
            TimeOptionCollection options = QuickTimer.Settings.TimeOptions;
            Assert.Equal(20, options.Count);
            Assert.Equal("Pasta", options[19].Name);
            Assert.Equal(11, options[19].Minutes);
            Assert.Equal(4, options[0].Minutes);
            // The default still equals the first option after the reload, even though that
            // option's minutes were edited.
            Assert.Equal(options[0], QuickTimer.Settings.DefaultTimeOption);
        }

        [Fact]
        public void NotifierDialogShowsTheNotifiersOwnPagesAndSavesItsFile()
        {
            // Notifier 0 supplies no pages, so its dialog has no tabs.
            using (SettingsForm form = new SettingsForm(QuickTimer.Notifiers[0]))
                Assert.Empty(PageTitles(form));

            // Before the dialog's OK, no file exists for this notifier in the fresh settings
            // folder; pressing OK must create it.
            string file = Path.Combine(DirectoriesHelper.GetAppSettingsPath(), "Notifiers", "TwitterNotifier.xml");
            Assert.False(File.Exists(file));
            using (SettingsForm form = new SettingsForm(Twitter))
            {
                form.Show();
                Assert.Equal(new[] { "Twitter", "Proxy" }, PageTitles(form));
                Field<Button>(form, "buttonOK").PerformClick();
            }
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void UnreadableSettingsFilesAreReportedAndDefaultsUsed()
        {
            // Truncated XML for the program file and plain text for the notifier file make both
            // loads fail.
            File.WriteAllText(Path.Combine(DirectoriesHelper.GetAppSettingsPath(), "UserSettings.xml"), "<UserSettings><TimeOptions>");
            File.WriteAllText(Path.Combine(DirectoriesHelper.GetAppSettingsPath(), "Notifiers", "TwitterNotifier.xml"), "not xml");
            List<string> errors = new List<string>();
            QuickTimer.OnShowException += (sender, e) => errors.Add(e.Message);

            QuickTimer.Initialize();
            QuickTimer.LoadSettings(null);

            // One report per unreadable file. The program falls back to its 19 preset time
            // options, and the notifier to its 11 default event settings.
            Assert.Equal(2, errors.Count);
            Assert.Equal(19, QuickTimer.Settings.TimeOptions.Count);
            Assert.Equal(11, Twitter.Settings.EventSettings.Count);
        }
    }
}
