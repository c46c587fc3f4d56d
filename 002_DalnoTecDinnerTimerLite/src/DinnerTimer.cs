/*
 * The main window of the timer: it binds the first timer module from QuickTimer to the timer
 * control, keeps the run-time combo box in step with that module, and can minimize or close to the
 * notification area instead of exiting. Form1_Load must run QuickTimer.Initialize, subscribe to
 * QuickTimer's events and load settings before CurrentTimerModule is set, because the combo
 * handlers and PopulateRunTimeCombo read that module. Menu and tray clicks call into QuickTimer,
 * while the form's handlers for QuickTimer events open dialogs, change opacity or topmost, show
 * balloons and confirm quitting, marshalling to the UI thread where needed. A one-second tray
 * timer refreshes the tray tooltip from all timer modules, and m_ReallyClose separates a
 * deliberate exit from a close that only hides the window.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using DalnoTec.DinnerTimerLite.Settings;
using DalnoTec.DinnerTimerLite.Notifiers;
using DalnoTec.DinnerTimerLite.EventArguments;
using DalnoTec.DinnerTimerLite.Helpers;
using DalnoTec.DinnerTimerLite.Forms;
using DalnoTec.DinnerTimerLite.SettingsUI;

namespace DalnoTec.DinnerTimerLite
{
    public partial class DinnerTimer : Form
    {
        /// <summary>
        /// Set only by ReallyClose; Form1_FormClosing reads it so that Exit and tray Close are not
        /// turned into a hide when SendToTrayOnClose is on.
        /// </summary>
        private bool m_ReallyClose = false;
        /// <summary>
        /// True only while toolStripComboBoxRunTime_Leave runs, so SetRuntimeFromText shows its
        /// error box on leaving and stays quiet on each keystroke.
        /// </summary>
        private bool m_ReportInvalidRunTime = false;
        /// <summary>
        /// Backing field of CurrentTimerModule; it stays null until Form1_Load assigns it.
        /// </summary>
        private TimerModule m_CurrentTimerModule;
        /// <summary>
        /// Lets Dispose call QuickTimer.Instance.Dispose at most once, even if Dispose(true) is
        /// called again.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Builds the controls only; all QuickTimer setup waits for the Load event.
        /// </summary>
        public DinnerTimer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the parameterless constructor first, then hands the command-line arguments to
        /// QuickTimer.CommandLineArguments before the Load event fires.
        /// </summary>
        public DinnerTimer(string[] args)
            : this()
        {
            QuickTimer.CommandLineArguments.Load(args);
        }

        /// <summary>
        /// The timer module whose state drives the combo box. Setting it moves the start and stop
        /// subscriptions from the old module to the new one, so a replaced module no longer updates
        /// this form, and then refreshes the enabled state at once.
        /// </summary>
        private TimerModule CurrentTimerModule
        {
            get
            {
                return m_CurrentTimerModule;
            }
            set
            {
                // Null on the first assignment, so there is nothing to unhook; removing with a new
                // delegate works because delegates compare equal by target and method.
                if (m_CurrentTimerModule != null)
                {
                    m_CurrentTimerModule.OnTimerStarted -= new EventHandler(m_CurrentTimerModule_OnTimerStarter);
                    m_CurrentTimerModule.OnTimerStopped -= new EventHandler(m_CurrentTimerModule_OnTimerStopper);
                }

                m_CurrentTimerModule = value;

                if (m_CurrentTimerModule != null)
                {
                    m_CurrentTimerModule.OnTimerStarted += new EventHandler(m_CurrentTimerModule_OnTimerStarter);
                    m_CurrentTimerModule.OnTimerStopped += new EventHandler(m_CurrentTimerModule_OnTimerStopper);
                }

                // Without this the combo would keep the previous module's enabled state until the
                // next start or stop event.
                this.UpdateUI();
            }
        }

        /// <summary>
        /// Shared by every notifier entry that QuickTimer_OnSettingsLoaded builds; the notifier
        /// travels in the item's Tag, and its settings dialog is shown modally and disposed when
        /// closed. A sender that is not a menu item, or whose Tag is not an INotifier, does
        /// nothing.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            if (item != null)
            {
                INotifier notifier = item.Tag as INotifier;

                if (notifier != null)
                {
                    using (SettingsUI.Settings settings = new SettingsUI.Settings(notifier))
                    {
                        settings.ShowDialog(this);
                    }
                }
            }
        }

        #region ClickHandlers

        private void setTimerDurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the clicked menu item on as the sender.
            QuickTimer.ShowSetTime(sender);
        }

        private void toolStripComboBoxRunTime_TextChanged(object sender, EventArgs e)
        {
            // While the module runs, UpdateUI keeps the combo disabled, and this return also stops
            // any text change from altering a running timer's duration.
            if (this.CurrentTimerModule.Running)
            {
                return;
            }

            if (!TrySetTimeOptionFromSelectedItem(toolStripComboBoxRunTime.SelectedItem, toolStripComboBoxRunTime.Text))
            {
                SetRuntimeFromText(toolStripComboBoxRunTime.Text);
            }
        }

        /// <summary>
        /// Leaving the box takes its text once more, and text that is not a time is reported then.
        /// </summary>
        private void toolStripComboBoxRunTime_Leave(object sender, EventArgs e)
        {
            m_ReportInvalidRunTime = true;
            // Reuses the change handler so that leaving applies exactly the same rules as typing.
            toolStripComboBoxRunTime_TextChanged(sender, e);
            m_ReportInvalidRunTime = false;
        }

        /// <summary>
        /// Returns true only when the selected item is a TimeOption whose ToString equals the box
        /// text, meaning the user picked an entry and has not edited it since. If the user picks an
        /// entry and then types over it, the text no longer matches and the caller falls back to
        /// parsing minutes.
        /// </summary>
        private bool TrySetTimeOptionFromSelectedItem(object selectedItem, string text)
        {
            TimeOption timeOption;

            if ((selectedItem != null) && (selectedItem is TimeOption))
            {
                timeOption = (TimeOption)selectedItem;
                if (timeOption.ToString() == text)
                {
                    // Passes this form as the sender of the change.
                    this.CurrentTimerModule.SetRunTime(this, timeOption);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Text is read as whole minutes with int.TryParse. For example, "15" becomes
        /// TimeOption(15), while "15.5" or "" leaves the run time unchanged and shows the error
        /// box once the user leaves the box; before that the user may still be typing.
        /// </summary>
        private void SetRuntimeFromText(string text)
        {
            try
            {
                TimeOption timeOption = null;

                int min;
                // Values such as "0" or "-5" also parse and are passed to TimeOption unchanged,
                // while a number too large for an int fails TryParse and is treated like any other
                // text that is not a time.
                if (int.TryParse(text, out min))
                {
                    timeOption = new TimeOption(min);
                    this.CurrentTimerModule.SetRunTime(this, timeOption);
                }
                else if (m_ReportInvalidRunTime)
                {
                    MessageBox.Show("Please enter a time in minutes.",
                        "Set timer runtime",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                        );
                }

                if (timeOption != null)
                {
                    this.CurrentTimerModule.SetRunTime(this, timeOption);
                }
            }
            catch (FormatException ex)
            {
                // Exceptions from TimeOption or SetRunTime end here and are shown to the user
                // instead of escaping the TextChanged event.
                MessageBox.Show(ex.Message,
                    "Set timer runtime",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                    "Set timer runtime",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuickTimer.ShowAbout(this);
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuickTimer.ShowSettings(this);
        }

        private void larderWarecomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each resource link passes a fixed address to QuickTimer.ShowWebPage together with
            // this form.
            QuickTimer.ShowWebPage(this, @"http://www.pantry.example/");
        }

        private void recipiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuickTimer.ShowWebPage(this, @"http://www.cookbook-exchange.example/");
        }

        private void recipieBooksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuickTimer.ShowWebPage(this, @"http://www.pantry.example/Books/");
        }

        private void dinnerTimercomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuickTimer.ShowWebPage(this, @"http://www.kitchenclock.example/");
        }

        private void adjustStartTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuickTimer.ShowAdjustStartTime(this);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Marks the close as deliberate, so the SendToTrayOnClose setting cannot turn Exit
            // into a hide.
            ReallyClose();
        }

        private void checkForNewVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuickTimer.CheckForUpdates(this, true);
        }

        #endregion

        #region QuickTimerEvents

        private void QuickTimer_OnCheckForUpdates(object sender, EventArgs e)
        {
            // Shown modeless so the main window stays usable; WinForms disposes a modeless form
            // when it closes, which is why no using block is needed.
            CheckForUpdates f = new CheckForUpdates();
            f.Show();
        }

        private void QuickTimer_OnShowAdjustStartTime(object sender, EventArgs e)
        {
            // Modal, with the current module passed in so the dialog works on the same timer the
            // main window shows.
            using(AdjustStartTime f = new AdjustStartTime(this.CurrentTimerModule))
            {
                f.ShowDialog(this);
            }
        }

        private void QuickTimer_OnShowAbout(object sender, EventArgs e)
        {
            using(About about = new About())
            {
                about.ShowDialog(this);
            }
        }

        private void QuickTimer_OnShowSetTime(object sender, EventArgs e)
        {
            using (SetTimer set = new SetTimer())
            {
                // Preloads the dialog with the module's current run time; only OK applies the new
                // duration, wrapped in a fresh TimeOption, and Cancel leaves the module untouched.
                set.TimerDuration = this.CurrentTimerModule.RunTime;
                if (set.ShowDialog(this) == DialogResult.OK)
                {
                    this.CurrentTimerModule.SetRunTime(this, new TimeOption(set.TimerDuration));
                }
            }
        }

        private void QuickTimer_OnSetOpacity(object sender, SetOpacityEventArgs e)
        {
            // May be raised off the UI thread; Invoke re-enters this handler on the UI thread and
            // blocks the caller until Opacity is set.
            if (this.InvokeRequired)
            {
                QuickTimer.OnSetOnOpacityEventHandler d =
                    new QuickTimer.OnSetOnOpacityEventHandler(
                        this.QuickTimer_OnSetOpacity
                        );
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                this.Opacity = e.OpacityLevel;
            }
        }

        private void QuickTimer_OnKeepOnTopChanged(object sender, KeepOnTopEventArgs e)
        {
            this.TopMost = e.State;
        }

        private void QuickTimer_OnShowSettings(object sender, EventArgs e)
        {
            using (SettingsUI.Settings set = new SettingsUI.Settings())
            {
                set.ShowDialog(this);
            }

            // The combo is rebuilt after the dialog closes so edited time options show up at once.
            this.PopulateRunTimeCombo();
        }

        private void QuickTimer_OnShowWebPage(object sender, OpenWebPageEventArgs e)
        {
            Process.Start(e.URL);
        }

        private void QuickTimer_OnShowException(object sender, ShowExceptionEventArgs e)
        {
            if (this.InvokeRequired)
            {
                QuickTimer.OnShowExceptionEventHandler d =
                    new QuickTimer.OnShowExceptionEventHandler(
                        this.QuickTimer_OnShowException);
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                // With {0} as the newline, the text holds the event's message on the first line
                // and the exception's message on the second, each followed by a line break;
                // e.Exception must not be null here.
                String msg = String.Format(
                    "Error : {1}{0}{2}{0}",
                    Environment.NewLine,
                    e.Message,
                    e.Exception.Message
                    );
                MessageBox.Show(
                    msg,
                    "Quick Timer Lite",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
            }
        }

        private void QuickTimer_OnSettingsLoaded(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler d = new EventHandler(
                    this.QuickTimer_OnSettingsLoaded
                    );
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                // Clearing first stops entries from doubling when settings are loaded again; one
                // item is then added per notifier, titled with its Title.
                notifierOptioneToolStripMenuItem.DropDownItems.Clear();

                foreach (INotifier notifier in QuickTimer.Notifiers)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem(notifier.Title);
                    item.Click += new EventHandler(item_Click);
                    item.Tag = notifier;
                    notifierOptioneToolStripMenuItem.DropDownItems.Add(item);
                }
            }
        }

        private void QuickTimer_OnShowBalloon(object sender, ShowBalloonEventArgs e)
        {
            // Shows the balloon on the tray icon, passing the delay in milliseconds as the timeout
            // argument.
            this.notifyIcon1.ShowBalloonTip(
                e.MilliSecondDelay,
                e.Title,
                e.Message,
                e.Icon
                );
        }

        private void QuickTimer_OnApplicationClosing(object sender, FormClosingEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Invoke rather than BeginInvoke, so the user's answer is written to e before the
                // caller goes on and reads e.Cancel.
                this.Invoke(new QuickTimer.OnApplicationClosingEventHandler(
                    this.QuickTimer_OnApplicationClosing), new object[] { sender, e });
            }
            else
            {
                DialogResult res = MessageBox.Show(
                    "Quit Dinner Timer Lite?",
                    "Quit",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning
                    );
                // Anything but OK cancels; when e is the object Form1_FormClosing passed to
                // QueryQuit, that cancel stops the shutdown work there.
                if (res != DialogResult.OK)
                    e.Cancel = true;
            }
        }

        #endregion

        #region TimerModuleEvents

        private void m_CurrentTimerModule_OnTimerStarter(object sender, EventArgs e)
        {
            // Timer events may arrive from another thread; BeginInvoke queues the update on the UI
            // thread without blocking the caller.
            if (this.InvokeRequired)
            {
                EventHandler d = new EventHandler(m_CurrentTimerModule_OnTimerStarter);
                this.BeginInvoke(d, new object[] { sender, e });
            }
            else
            {
                this.UpdateUI();
            }
        }

        private void m_CurrentTimerModule_OnTimerStopper(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler d = new EventHandler(this.m_CurrentTimerModule_OnTimerStopper);
                this.BeginInvoke(d, new object[] { sender, e });
            }
            else
            {
                this.UpdateUI();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Rebuilds the list from QuickTimer.Settings.TimeOptions, then selects the running timer's
        /// own TimeOption, otherwise the entry chosen before, otherwise the default option.
        /// BeginUpdate and EndUpdate hold back repaints while the list is rebuilt.
        /// </summary>
        private void PopulateRunTimeCombo()
        {
            // Captured before Items.Clear, which resets the selection.
            TimeOption timeOption = toolStripComboBoxRunTime.SelectedItem as TimeOption;

            toolStripComboBoxRunTime.BeginUpdate();
            toolStripComboBoxRunTime.Items.Clear();

            foreach (TimeOption time in QuickTimer.Settings.TimeOptions)
            {
                toolStripComboBoxRunTime.Items.Add(time);
            }

            if (!this.CurrentTimerModule.Running)
            {
                if (timeOption == null)
                {
                    toolStripComboBoxRunTime.SelectedItem = QuickTimer.Settings.DefaultTimeOption;
                }
                else
                {
                    toolStripComboBoxRunTime.SelectedItem = timeOption;
                }
            }
            else
            {
                toolStripComboBoxRunTime.SelectedItem = this.CurrentTimerModule.TimeOption;
            }

            toolStripComboBoxRunTime.EndUpdate();
        }

        /// <summary>
        /// With no module yet, the combo stays disabled so no run time can be entered before
        /// Form1_Load has run.
        /// </summary>
        private void UpdateUI()
        {
            if (this.CurrentTimerModule != null)
            {
                toolStripComboBoxRunTime.Enabled = !this.CurrentTimerModule.Running;
            }
            else
            {
                toolStripComboBoxRunTime.Enabled = false;
            }
        }

        #endregion

        private void ReallyClose()
        {
            // The flag must be set before Close, because Form1_FormClosing runs inside Close and
            // reads it.
            m_ReallyClose = true;
            this.Close();
        }

        /// <summary>
        /// Hiding leaves only the tray icon, from which Show Timer or a double-click calls this
        /// with true. Restoring the window state matters because OnResize hides the window while it
        /// is minimized, so showing alone would bring back a minimized window.
        /// </summary>
        private void ShowQuickTimer(bool show)
        {
            if (show)
            {
                base.Show();
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
                this.Activate();
            }
            else
            {
                this.Hide();
            }
        }

        private void UpdateTrayToolTip()
        {
            // Called every second by timerTrayRefresh; the tooltip text is built from all timer
            // modules, not just the one shown in this window.
            this.notifyIcon1.Text = BubbleHelper.GetBubbleText(QuickTimer.TimerModules);
            this.Invalidate();
        }

        private void toolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            ReallyClose();
        }

        private void showTimerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowQuickTimer(true);
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowQuickTimer(true);
        }

        private void revealTimerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opacity 1 makes the window fully opaque, against the 0.25 it starts with.
            QuickTimer.SetOpacity(this, 1);
        }

        /// <summary>
        /// Order matters here. Handlers are attached before LoadSettings so that events raised
        /// while settings load reach this form. The module is bound only after that load, and the
        /// combo is filled only once CurrentTimerModule is set, because PopulateRunTimeCombo reads
        /// it.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            QuickTimer.Initialize();
            QuickTimer.OnKeepOnTopChanged +=
                new QuickTimer.OnKeepOnTopEventHandler(
                    this.QuickTimer_OnKeepOnTopChanged);
            QuickTimer.OnSetOpacity +=
                new QuickTimer.OnSetOnOpacityEventHandler(
                    this.QuickTimer_OnSetOpacity);
            QuickTimer.OnShowSetTime +=
                new EventHandler(
                    this.QuickTimer_OnShowSetTime);
            QuickTimer.OnShowAbout +=
                new EventHandler(
                    this.QuickTimer_OnShowAbout);
            QuickTimer.OnShowSettings +=
                new EventHandler(
                    this.QuickTimer_OnShowSettings);
            QuickTimer.OnShowWebPage +=
                new QuickTimer.OnShowWebPageEventHandler(
                    this.QuickTimer_OnShowWebPage);
            QuickTimer.OnShowAdjustStartTime +=
                new EventHandler(
                    this.QuickTimer_OnShowAdjustStartTime);
            QuickTimer.OnShowException +=
                new QuickTimer.OnShowExceptionEventHandler(
                    this.QuickTimer_OnShowException);
            QuickTimer.OnSettingsLoaded +=
                new EventHandler(
                    this.QuickTimer_OnSettingsLoaded);
            QuickTimer.OnShowBalloon +=
                new QuickTimer.OnShowBalloonEventHandler(
                    this.QuickTimer_OnShowBalloon);
            QuickTimer.OnApplicationClosing +=
                new QuickTimer.OnApplicationClosingEventHandler(
                    this.QuickTimer_OnApplicationClosing);
            QuickTimer.OnCheckForUpdates +=
                new EventHandler(
                    this.QuickTimer_OnCheckForUpdates);
            QuickTimer.LoadSettings(sender);
            // Index 0 requires QuickTimer to hold at least one module after LoadSettings; the same
            // instance goes to the control and to CurrentTimerModule.
            this.timer1.TimerModule = QuickTimer.TimerModules[0];
            this.CurrentTimerModule = this.timer1.TimerModule;
            PopulateRunTimeCombo();

            // The interval repeats the designer's 1000 ms, so the tooltip refreshes once a second;
            // setting Enabled and calling Start both start the same timer.
            this.timerTrayRefresh.Interval = 1000;
            this.timerTrayRefresh.Enabled = true;
            this.timerTrayRefresh.Start();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (this.WindowState == FormWindowState.Minimized)
            {
                // Hides on minimize only when SendToTrayOnMinimize is set; otherwise the window
                // simply stays minimized.
                if (QuickTimer.Settings.SendToTrayOnMinimize)
                {
                    ShowQuickTimer(false);
                }
            }
        }

        private void timerTrayRefresh_Tick(object sender, EventArgs e)
        {
            UpdateTrayToolTip();
        }

        /// <summary>
        /// Closing has two paths. A plain user close, without a prior ReallyClose, is turned into
        /// a hide to the tray when SendToTrayOnClose is set. Every other close (the close button
        /// otherwise, Exit, tray Close, Windows shutdown, Application.Exit) goes through QueryQuit.
        /// QueryQuit may set e.Cancel, and shutdown work runs only when nothing has cancelled.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When SendToTrayOnClose is off, a user close takes the else branch like any other.
            if (!m_ReallyClose &&
                (e.CloseReason == CloseReason.UserClosing) &&
                QuickTimer.Settings.SendToTrayOnClose)
            {
                // Cancelling keeps the form and QuickTimer alive, and only the window is hidden.
                e.Cancel = true;
                ShowQuickTimer(false);
            }
            else
            {
                try
                {
                    // Any exception from QueryQuit or Closing is traced and swallowed, so the form
                    // still closes unless e.Cancel was set.
                    QuickTimer.QueryQuit(sender, e);
                    if (!e.Cancel)
                    {
                        QuickTimer.Closing();
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.ToString());
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Marks the form disposed in the finally block, so a throwing QuickTimer dispose is
            // not run again; components holds the tray icon, its menu and timerTrayRefresh, and is
            // disposed afterwards.
            if (disposing && !this.disposed)
            {
                try
                {
                    QuickTimer.Instance.Dispose();
                }
                finally
                {
                    this.disposed = true;
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
