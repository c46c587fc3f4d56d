/*
 * Tests the timer module and the WinForms controls bound to it. They cover how start, stop and the
 * staged warnings reach notifiers, the run-time combo box, the start/stop buttons and mode menu,
 * the details labels and start-time dialog, the tray bubble text, and the window's on-top, tray
 * and quit behaviour. Each test reaches private controls by field name and calls protected
 * handlers by method name through inherited helpers, then asserts on the module's public state.
 * Settings written to the static QuickTimer.Settings are set before the module or window that
 * reads them is built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DalnoTec.DinnerTimer.Plugins;
using DalnoTec.DinnerTimerLite;
using DalnoTec.DinnerTimerLite.Controls;
using DalnoTec.DinnerTimerLite.Forms;
using DalnoTec.DinnerTimerLite.Helpers;
using DalnoTec.DinnerTimerLite.Notifiers;
using DalnoTec.DinnerTimerLite.Settings;
using Xunit;

namespace DinnerTimerLite.Tests
{
    public class TimerJobTests : QuickTimerTest
    {
        [Fact]
        public void StartAndStopNotifyEnabledNotifiersOnly()
        {
            // One notifier reports itself enabled and one disabled, so a single run shows which of
            // them delivery skips.
            RecordingNotifier enabled = new RecordingNotifier(true);
            RecordingNotifier disabled = new RecordingNotifier(false);
            using (TimerModule timerModule = NewTimerModule(enabled, disabled))
            {
                // Hold is reset before Start and set only after Stop, so the stop is issued while
                // the enabled notifier is still handling the start, though the start is already
                // counted.
                enabled.Hold.Reset();
                timerModule.Start(this);
                Assert.True(timerModule.Running);
                Assert.True(WaitFor(() => enabled.Count(NotifyType.TimerStarted) == 1));

                // Stopped while the start is still being delivered: it follows with its timer.
                timerModule.Stop(this);
                Assert.False(timerModule.Running);
                enabled.Hold.Set();
                Assert.True(WaitFor(() => enabled.Count(NotifyType.TimerStopped) == 1));
                // Each of the two recorded notifications names the module itself as its timer.
                Assert.Equal(new ITimer[] { timerModule, timerModule }, enabled.Timers);
                // The notifier whose enabled flag is false gets neither the start nor the stop.
                Assert.Empty(disabled.Received);
            }
        }

        [Fact]
        public void RunTimeListAndTypedMinutesSetTheRunTime()
        {
            // A full main window built with no command-line arguments; its run-time combo drives
            // QuickTimer.TimerModules[0].
            using (DinnerTimer form = new DinnerTimer(new string[0]))
            {
                form.Show();
                ToolStripComboBox combo = Field<ToolStripComboBox>(form, "toolStripComboBoxRunTime");
                TimerModule timerModule = QuickTimer.TimerModules[0];
                // The list holds 19 entries, and the window opens showing the 3-minute one.
                Assert.Equal(19, combo.Items.Count);
                Assert.Equal("3 minutes.", combo.Text);

                // Index 1 is the 5-minute entry, and choosing it sets RunTime at once.
                combo.SelectedIndex = 1;
                Assert.Equal(TimeSpan.FromMinutes(5), timerModule.RunTime);

                // A bare number typed into the box is read as minutes, so "7" gives seven minutes.
                combo.Text = "7";
                Assert.Equal(TimeSpan.FromMinutes(7), timerModule.RunTime);

                // Text still being typed is reported only when the user leaves the box.
                string caption = null;
                // The message box is answered by recording its caption and closing it, so the test
                // never blocks on it.
                WhenShown(IsMessageBox, box => { caption = box.Text; box.Close(); });
                combo.Text = "abc";
                // Within 500 ms of typing invalid text no box appears.
                Assert.False(WaitFor(() => caption != null, 500));
                // Calling OnLeave by name runs the leave handling that checks the typed text.
                Call(combo, "OnLeave", EventArgs.Empty);
                Assert.Equal("Set timer runtime", caption);
                // The rejected text leaves the last valid run time, 7 minutes, in place.
                Assert.Equal(TimeSpan.FromMinutes(7), timerModule.RunTime);

                timerModule.Start(this);
                // The combo becomes disabled once the timer runs, and the test waits because the
                // change is not immediate.
                Assert.True(WaitFor(() => !combo.Enabled));
                timerModule.Stop(this);
            }
        }

        [Fact]
        public void ButtonsAndModeMenuFollowTheTimer()
        {
            using (Form host = new Form())
            using (TimerModule timerModule = NewTimerModule())
            {
                // Written in full because Timer would be ambiguous with the System.Windows.Forms
                // and System.Threading timers imported above.
                DalnoTec.DinnerTimerLite.Controls.Timer timer = new DalnoTec.DinnerTimerLite.Controls.Timer();
                host.Controls.Add(timer);
                timer.TimerModule = timerModule;
                host.Show();
                Buttons buttons = Field<Buttons>(timer, "buttons1");
                Button start = Field<Button>(buttons, "buttonStart");
                Button stop = Field<Button>(buttons, "buttonStop");
                ToolStripMenuItem remain = Field<ToolStripMenuItem>(timer, "ramainToolStripMenuItem");
                ToolStripMenuItem elapsed = Field<ToolStripMenuItem>(timer, "elapsedToolStripMenuItem1");
                // While idle, only Start is usable and the remaining-time mode item is disabled.
                Assert.True(start.Enabled);
                Assert.False(stop.Enabled);
                Assert.False(remain.Enabled);

                start.PerformClick();
                Assert.True(timerModule.Running);
                // Running is true straight after the click, but the button states change later, so
                // the test waits for them.
                Assert.True(WaitFor(() => stop.Enabled && !start.Enabled));
                // Starting enables the mode items and checks the remaining-time mode by default.
                Assert.True(remain.Enabled && remain.Checked);

                // Picking elapsed switches TimerMode and moves the check mark to that item.
                elapsed.PerformClick();
                Assert.Equal(TimerMode.Elapsed, timerModule.TimerMode);
                Assert.True(elapsed.Checked && !remain.Checked);

                // A start time moved past now leaves the progress bar empty.
                TimerProgress progress = Field<TimerProgress>(Field<Time>(timer, "time1"), "timerProgress1");
                timerModule.SetNewStartTime(this, DateTime.Now.AddMinutes(1));
                // Calling the tick handler directly makes the progress bar recompute now rather
                // than on the next tick.
                Call(progress, "m_TimerModule_OnTimerTick", this, EventArgs.Empty);
                Assert.Equal(0, Field<ProgressBar>(progress, "progressBar1").Value);

                stop.PerformClick();
                // Stopping returns TimerMode to Time and disables the mode items again.
                Assert.Equal(TimerMode.Time, timerModule.TimerMode);
                Assert.True(WaitFor(() => start.Enabled && !stop.Enabled));
                Assert.False(elapsed.Enabled);
            }
        }

        [Fact]
        public void EachStageReachesTheNotifiersOncePerRun()
        {
            // Over-run stages at 1.5 s and 3 s past the end point and a stop-all at 4.5 s keep the
            // whole sequence inside the 10-second wait below.
            QuickTimer.Settings.OverEndPointFirstWarningTime = TimeSpan.FromSeconds(1.5).Ticks;
            QuickTimer.Settings.OverEndPointSecondWarningTime = TimeSpan.FromSeconds(3).Ticks;
            QuickTimer.Settings.StopAllNotifiersAfterEndpoint = TimeSpan.FromSeconds(4.5).Ticks;
            List<double> opacities = new List<double>();
            // The list is locked on both sides because the handler can run off the test thread.
            QuickTimer.OnSetOpacity += (sender, e) => { lock (opacities) opacities.Add(e.OpacityLevel); };
            RecordingNotifier notifier = new RecordingNotifier(true);
            using (TimerModule timerModule = NewTimerModule(notifier))
            {
                // TimeOption(1) is a one-minute run, the base the 58.5 s backdating below is
                // measured against.
                timerModule.SetRunTime(this, new TimeOption(1));
                timerModule.Start(this);
                // 1.5 s left: inside the 30 s warning.
                timerModule.SetNewStartTime(this, DateTime.Now.AddSeconds(-58.5));
                Assert.True(timerModule.IsAlmostComplete());

                // On failure the message lists every notification received, showing which stage
                // was missing or repeated.
                Assert.True(WaitFor(() => notifier.Count(NotifyType.StopAllTimers) == 1, 10000), string.Join(",", notifier.Received));
                Assert.True(timerModule.IsOverRun());
                // Each stage between the warning and the stop-all reaches the notifier exactly
                // once, although the timer ticks many times inside each stage.
                foreach (NotifyType stage in new NotifyType[] { NotifyType.TimerAlmostComplete, NotifyType.TimerComplete, NotifyType.TimerOverRun1, NotifyType.TimerOverRun2 })
                    Assert.Equal(1, notifier.Count(stage));
                timerModule.Stop(this);
            }
            // Five opacity changes follow the run: running, near time, complete, over done, and
            // stopped after Stop.
            OpacityScheme scheme = QuickTimer.Settings.OpacityScheme;
            lock (opacities)
                Assert.Equal(new[] { scheme.RunningLevel, scheme.NearTimeLevel, scheme.TimerCompleteLevel, scheme.OverDoneLevel, scheme.StoppedLevel }, opacities);
        }

        [Fact]
        public void OptionWithRestartOnCompleteStartsAgainAfterItsDelay()
        {
            // The first over-run stage falls inside the restart delay; it is not reached.
            QuickTimer.Settings.OverEndPointFirstWarningTime = TimeSpan.FromSeconds(1.5).Ticks;
            RecordingNotifier notifier = new RecordingNotifier(true);
            using (TimerModule timerModule = NewTimerModule(notifier))
            {
                TimeOption option = new TimeOption(1);
                option.RestartOnComplete = true;
                // With RestartOnComplete set, completion leads to a new start after RestartDelay
                // instead of running on into the over-run stages.
                option.RestartDelay = 3;
                timerModule.SetRunTime(this, option);
                timerModule.Start(this);
                // Backdating by 59.5 s leaves half a second of the minute, so completion and the
                // restart come within the wait.
                timerModule.SetNewStartTime(this, DateTime.Now.AddSeconds(-59.5));
                // The first start is kept so the restart can be told apart from it.
                DateTime firstStart = timerModule.StartTime;

                // A restart shows as a start time that is recent and differs from the first one.
                Assert.True(WaitFor(() => timerModule.StartTime > DateTime.Now.AddSeconds(-5) && timerModule.StartTime != firstStart, 8000));
                Assert.True(timerModule.Running);
                // After the restart the run is fresh, so no over-run is reported and the first
                // over-run stage never fires.
                Assert.False(timerModule.IsOverRun());
                Assert.Equal(0, notifier.Count(NotifyType.TimerOverRun1));
                timerModule.Stop(this);
            }
        }

        [Fact]
        public void DetailsLineDoubleClicksOpenSetAndAdjustDialogs()
        {
            using (TimerModule timerModule = NewTimerModule())
            using (TimerDetails details = new TimerDetails())
            {
                // With the module bound, double-clicking the duration label raises OnShowSetTime
                // and the start-time label raises OnShowAdjustStartTime, each once.
                details.TimerModule = timerModule;
                int setTime = 0, adjustStart = 0;
                QuickTimer.OnShowSetTime += delegate { setTime++; };
                QuickTimer.OnShowAdjustStartTime += delegate { adjustStart++; };
                Call(Field<Label>(details, "lblDuration"), "OnDoubleClick", EventArgs.Empty);
                Call(Field<Label>(details, "lblStartTime"), "OnDoubleClick", EventArgs.Empty);
                Assert.Equal(1, setTime);
                Assert.Equal(1, adjustStart);

                timerModule.SetRunTime(this, new TimeOption(10));
                timerModule.Start(this);
                // The start moves four minutes back on a ten-minute run.
                DateTime earlier = timerModule.StartTime.AddMinutes(-4);
                using (AdjustStartTime adjust = new AdjustStartTime(timerModule))
                {
                    adjust.Show();
                    Field<DateTimePicker>(adjust, "dateTimePickerStartTime").Value = earlier;
                    // OK applies the picked time, and CompleteTime follows as start plus run time:
                    // earlier + 10 minutes.
                    Field<Button>(adjust, "buttonOK").PerformClick();
                }
                Assert.Equal(earlier, timerModule.StartTime);
                Assert.Equal(earlier.AddMinutes(10), timerModule.CompleteTime);
                timerModule.Stop(this);
            }
        }

        [Fact]
        public void TrayTextShowsRemainingTimeWithinTheNotifyIconLimit()
        {
            TimerModuleCollection timerModules = QuickTimer.TimerModules;
            // With nothing running, the bubble is the application name over "Not running".
            Assert.Equal("Dinner Timer Lite" + Environment.NewLine + "Not running", BubbleHelper.GetBubbleText(timerModules));

            timerModules[0].SetRunTime(this, new TimeOption(5));
            timerModules[0].Start(this);
            // A five-minute run started just now reads 05:00 or a little under, hence the 0[45]
            // minutes pattern.
            Assert.Matches("^Dinner Timer Lite\\s+0[45]:[0-5][0-9] remaining$", BubbleHelper.GetBubbleText(timerModules));
            timerModules[0].Stop(this);

            // Four more modules make the text long, yet it must still fit the 63 characters
            // NotifyIcon.Text accepts.
            for (int i = 0; i < 4; i++)
                timerModules.Add(NewTimerModule());
            Assert.True(BubbleHelper.GetBubbleText(timerModules).Length <= 63);
        }

        [Fact]
        public void SettingsKeepTheWindowOnTopAndCloseItToTheTray()
        {
            // The three settings are saved before the window is built, and the window then applies
            // them.
            QuickTimer.Settings.KeepOnTop = true;
            QuickTimer.Settings.SendToTrayOnMinimize = true;
            QuickTimer.Settings.SendToTrayOnClose = true;
            QuickTimer.SaveSettings();
            using (DinnerTimer form = new DinnerTimer(new string[0]))
            {
                form.Show();
                Assert.True(form.TopMost);

                // A user close with send-to-tray-on-close set is cancelled and only hides the
                // window.
                FormClosingEventArgs close = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Call(form, "OnFormClosing", close);
                Assert.True(close.Cancel);
                Assert.False(form.Visible);
                // The tray menu's show item makes it visible again.
                Field<ToolStripMenuItem>(form, "showTimerToolStripMenuItem").PerformClick();
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void QuitAsksOnlyWithATimerRunningAndClosingSavesTheSettings()
        {
            int asked = 0;
            // The handler counts each question and cancels, acting as a user who declines to quit.
            QuickTimer.OnApplicationClosingEventHandler asking = (sender, e) => { asked++; e.Cancel = true; };
            QuickTimer.OnApplicationClosing += asking;
            FormClosingEventArgs idle = new FormClosingEventArgs(CloseReason.UserClosing, false);
            // With no timer running, QueryQuit neither raises OnApplicationClosing nor cancels.
            QuickTimer.QueryQuit(this, idle);
            Assert.Equal(0, asked);
            Assert.False(idle.Cancel);

            QuickTimer.TimerModules[0].Start(this);
            FormClosingEventArgs running = new FormClosingEventArgs(CloseReason.UserClosing, false);
            // A running timer raises the question once, and the handler's Cancel carries through
            // to the closing arguments.
            QuickTimer.QueryQuit(this, running);
            Assert.Equal(1, asked);
            Assert.True(running.Cancel);
            QuickTimer.TimerModules[0].Stop(this);

            string settingsFile = Path.Combine(DirectoriesHelper.GetAppSettingsPath(), "UserSettings.xml");
            // Closing writes UserSettings.xml into the application settings folder.
            QuickTimer.Closing();
            Assert.True(File.Exists(settingsFile));
            QuickTimer.OnApplicationClosing -= asking;

            // The file is deleted so the next check proves the window's own close saved it again.
            File.Delete(settingsFile);
            using (DinnerTimer form = new DinnerTimer(new string[0]))
            {
                form.Show();
                // The close button, with "send to tray on close" off, closes and saves.
                Call(form, "OnFormClosing", new FormClosingEventArgs(CloseReason.UserClosing, false));
                Assert.True(File.Exists(settingsFile));

                // Asked from another thread, the window asks on its own; closing the box cancels.
                QuickTimer.TimerModules[0].Start(this);
                WhenShown(IsMessageBox, box => box.Close());
                FormClosingEventArgs fromWorker = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Exception error = null;
                // An exception on the worker is caught and asserted null on the test thread, so it
                // shows as a test failure.
                Thread worker = new Thread(() =>
                {
                    try { QuickTimer.QueryQuit(this, fromWorker); }
                    catch (Exception ex) { error = ex; }
                });
                worker.IsBackground = true;
                worker.Start();
                // The worker ends only after the message box is closed and QueryQuit returns.
                Assert.True(WaitFor(() => !worker.IsAlive));
                Assert.Null(error);
                Assert.True(fromWorker.Cancel);
                QuickTimer.TimerModules[0].Stop(this);
            }
        }
    }
}
