/*
 * Runs the main timer window as both caller and listener of the static QuickTimer. Menu items, the
 * run-time combo box, the mode menu and the tray icon call QuickTimer methods. QuickTimer's events
 * come back to handlers here, which show dialogs, toggle menus, set opacity and TopMost, and
 * refresh the tray tooltip. Form1_Load must initialize QuickTimer, then subscribe, then initialize
 * the child controls, and only then load settings. On closing, m_ReallyClose and the tray settings
 * decide between hiding the window and shutting down, and Dispose releases QuickTimer.Instance
 * once.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

using DalnoTec.DinnerTimerLite.Controls;

namespace DalnoTec.DinnerTimerLite
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set only by ReallyClose, so Exit and the tray Close item skip the hide-to-tray branch in
        /// Form1_FormClosing and the form really closes.
        /// </summary>
        private bool m_ReallyClose = false;

        /// <summary>
        /// Set only while toolStripComboBoxRunTime_Leave runs, so text that is not a time is
        /// reported then and not at each keystroke.
        /// </summary>
        private bool m_ReportInvalidRunTime = false;

        /// <summary>
        /// Only builds the controls; all wiring to QuickTimer waits for Form1_Load.
        /// </summary>
        public Form1()
        {
            // The designer starts the form at 0.25 opacity; the OnSetOpacity handler later
            // replaces this with e.OpacityLevel.
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Call QuickTimer on load so we know it's gone ok, can't have
            // it in construct as the form has to get created before we can access it. :)
            QuickTimer.Initialize();

            // Hook in the event handlers.
            QuickTimer.OnKeepOnTopChanged += new QuickTimer.OnKeepOnTopEventHandler(QuickTimer_OnKeepOnTopChanged);
            // Every handler is attached before time1, buttons1 and LoadSettings run below, so any
            // event those calls raise, such as settings loaded or run time changed, reaches this
            // form.
            QuickTimer.OnSetOpacity += new QuickTimer.OnSetOnOpacityEventHandler(QuickTimer_OnSetOpacity);
            QuickTimer.OnShowSetTime += new EventHandler(QuickTimer_OnShowSetTime);
            QuickTimer.OnRunTimeChanged += new EventHandler(QuickTimer_OnRunTimeChanged);
            QuickTimer.OnModeChange += new QuickTimer.OnModeChangedEventHandler(QuickTimer_OnModeChange);
            QuickTimer.OnShowAbout += new EventHandler(QuickTimer_OnShowAbout);
            QuickTimer.OnTimerStarter += new EventHandler(QuickTimer_OnTimerStarter);
            QuickTimer.OnTimerStopper += new EventHandler(QuickTimer_OnTimerStopper);
            QuickTimer.OnShowSettings += new EventHandler(QuickTimer_OnShowSettings);
            QuickTimer.OnShowWebPage += new QuickTimer.OnShowWebPageEventHandler(QuickTimer_OnShowWebPage);
            QuickTimer.OnShowAdjustStartTime += new EventHandler(QuickTimer_OnShowAdjustStartTime);
            QuickTimer.OnShowException += new QuickTimer.OnShowExceptionEventHandler(QuickTimer_OnShowException);
            QuickTimer.OnSettingsLoaded += new EventHandler(QuickTimer_OnSettingsLoaded);
            QuickTimer.OnShowBaloon += new QuickTimer.OnShowBaloonEventHandler(QuickTimer_OnShowBaloon);
            QuickTimer.OnTimerTick += new EventHandler(QuickTimer_OnTimerTick);
            QuickTimer.OnApplicationClosing += new QuickTimer.OnApplicationClosingEventHandler(QuickTimer_OnApplicationClosing);

            // The child controls are initialized only after QuickTimer.Initialize above, matching
            // the order used for the form itself.
            this.time1.Initialize();
            this.buttons1.Initialize();

            // Fills the drop-down with preset minute values. Picking 25 sets the text to "25",
            // which raises TextChanged and sets a 25-minute run time. BeginUpdate and EndUpdate
            // batch the redraw.
            this.toolStripComboBoxRunTime.BeginUpdate();
            this.toolStripComboBoxRunTime.Items.Clear();
            this.toolStripComboBoxRunTime.Items.Add(5);
            this.toolStripComboBoxRunTime.Items.Add(10);
            this.toolStripComboBoxRunTime.Items.Add(12);
            this.toolStripComboBoxRunTime.Items.Add(15);
            this.toolStripComboBoxRunTime.Items.Add(25);
            this.toolStripComboBoxRunTime.Items.Add(30);
            this.toolStripComboBoxRunTime.Items.Add(35);
            this.toolStripComboBoxRunTime.Items.Add(40);
            this.toolStripComboBoxRunTime.Items.Add(45);
            this.toolStripComboBoxRunTime.Items.Add(50);
            this.toolStripComboBoxRunTime.Items.Add(55);
            this.toolStripComboBoxRunTime.Items.Add(60);
            this.toolStripComboBoxRunTime.Items.Add(65);
            this.toolStripComboBoxRunTime.Items.Add(70);
            this.toolStripComboBoxRunTime.Items.Add(75);
            this.toolStripComboBoxRunTime.Items.Add(80);
            this.toolStripComboBoxRunTime.Items.Add(85);
            this.toolStripComboBoxRunTime.Items.Add(90);
            this.toolStripComboBoxRunTime.EndUpdate();

            // Set up the mode menu
            this.SetUpModeMenu();

            // Use common load event
            QuickTimer.LoadSettings(sender);
        }

        /// <summary>
        /// Shared click handler for the notifier items built in QuickTimer_OnSettingsLoaded. It
        /// does nothing unless the sender is a menu item whose Tag holds an INotifier.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if(tsmi != null)
            {
                DalnoTec.DinnerTimerLite.Notifiers.INotifier n = tsmi.Tag as DalnoTec.DinnerTimerLite.Notifiers.INotifier;
                if(n != null)
                {
                    // Opens the settings dialog scoped to the clicked notifier, unlike the
                    // parameterless Settings used by QuickTimer_OnShowSettings.
                    using(DalnoTec.DinnerTimerLite.SettingsUI.Settings s = new DalnoTec.DinnerTimerLite.SettingsUI.Settings(n))
                    {
                        s.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// The Adjust Start Time menu item is hidden in the designer, so this dialog only opens
        /// when QuickTimer raises the event some other way.
        /// </summary>
        void QuickTimer_OnShowAdjustStartTime(object sender, EventArgs e)
        {
            using(Forms.AdjustStartTime ads = new Forms.AdjustStartTime())
            {
                ads.ShowDialog(this);
            }
        }

        /// <summary>
        /// Routed through QuickTimer, which raises OnShowSetTime; QuickTimer_OnShowSetTime then
        /// shows the dialog.
        /// </summary>
        private void setTimerDurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuickTimer.ShowSetTime(sender);
        }

        /// <summary>
        /// User cahnged the text in the combo box, try to set the new run time.
        /// </summary>
        private void toolStripComboBoxRunTime_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, so a partial entry fails to parse. Those failures stay
            // silent unless m_ReportInvalidRunTime is set.
            try
            {
                // Convert the string to double then to timespan
                double RunTime = Convert.ToDouble(this.toolStripComboBoxRunTime.Text);
                // The text is read as minutes in the current culture. For example, "12.5" becomes
                // 12.5, which gives a TimeSpan of 12 min 30 s. Empty or non-numeric text throws
                // and lands in the catch.
                QuickTimer.SetRunTime(this, TimeSpan.FromMinutes(RunTime));
            }
            catch(Exception ex)
            {
                // Half-typed text is reported only once the user leaves the box.
                if(this.m_ReportInvalidRunTime)
                {
                    // Only reached from toolStripComboBoxRunTime_Leave, which is also the only
                    // place the flag is set.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// User left the combo box, take its text once more and report it if it is not a time.
        /// </summary>
        private void toolStripComboBoxRunTime_Leave(object sender, EventArgs e)
        {
            this.m_ReportInvalidRunTime = true;
            // Calls the TextChanged handler directly to re-parse the current text. Because that
            // handler catches every exception, the reset on the next line always runs.
            this.toolStripComboBoxRunTime_TextChanged(sender, e);
            this.m_ReportInvalidRunTime = false;
        }

        /// <summary>
        /// These menu handlers pass the request to QuickTimer and do no work themselves; the
        /// matching QuickTimer_On* handler does the work when the event comes back.
        /// </summary>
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
            // Each web menu item passes a fixed address. QuickTimer_OnShowWebPage later receives
            // it as e.URL and opens it.
            QuickTimer.ShowWebPage(this, "http://www.pantry-site.example/");
        }

        private void recipiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuickTimer.ShowWebPage(this, "http://www.cooking-share.example/");
        }
        private void recipieBooksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuickTimer.ShowWebPage(this, "http://www.pantry-site.example/Books/");
        }
        private void dinnerTimercomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuickTimer.ShowWebPage(this, "http://www.meal-clock.example/");
        }
        private void adjustStartTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuickTimer.ShowAdjustStartTime(this);
        }

        #region Privates

        /// <summary>
        /// Make sure the mode select stuff is set up correctly.
        /// </summary>
        private void SetUpModeMenu()
        {
            // Remain and Elapsed can only be chosen while the timer runs; Time stays enabled.
            // Called at load and on every start and stop.
            this.ramainToolStripMenuItem.Enabled = QuickTimer.Running;
            this.elapsedToolStripMenuItem1.Enabled = QuickTimer.Running;
        }

        void QuickTimer_OnTimerStarter(object sender, EventArgs e)
        {
            // While the timer runs, the run-time box is locked, so the duration can only change
            // between runs.
            this.toolStripComboBoxRunTime.Enabled = false;
            this.SetUpModeMenu();
        }
        void QuickTimer_OnTimerStopper(object sender, EventArgs e)
        {
            this.SetUpModeMenu();
            this.toolStripComboBoxRunTime.Enabled = true;
        }
        void QuickTimer_OnShowAbout(object sender, EventArgs e)
        {
            using(Forms.About a = new Forms.About())
            {
                a.ShowDialog(this);
            }
        }
        /// <summary>
        /// Writes the new run time back as minutes, e.g. 12 min 30 s shows as "12.5". When the text
        /// actually changes, this re-enters toolStripComboBoxRunTime_TextChanged, which parses it
        /// and calls SetRunTime.
        /// </summary>
        void QuickTimer_OnRunTimeChanged(object sender, EventArgs e)
        {
            this.toolStripComboBoxRunTime.BeginUpdate();
            this.toolStripComboBoxRunTime.Text = Convert.ToString(QuickTimer.RunTime.TotalMinutes);
            this.toolStripComboBoxRunTime.EndUpdate();
        }

        /// <summary>
        /// The dialog opens preloaded with the current run time, and only OK applies the edited
        /// duration. Cancel leaves RunTime as it was.
        /// </summary>
        void QuickTimer_OnShowSetTime(object sender, EventArgs e)
        {
            // Show Set Time dialog
            using(Forms.SetTimer st = new Forms.SetTimer())
            {
                // Set it up.
                st.TimerDuration = QuickTimer.RunTime;

                // Now try showing
                if(st.ShowDialog(this) == DialogResult.OK)
                {
                    QuickTimer.SetRunTime(this, st.TimerDuration);
                }
            }
        }

        /// <summary>
        /// Opacity and TopMost simply mirror the values QuickTimer sends.
        /// </summary>
        void QuickTimer_OnSetOpacity(object sender, EventArguments.SetOpacityEventArgs e)
        {
            this.Opacity = e.OpacityLevel;
        }

        void QuickTimer_OnKeepOnTopChanged(object sender, EventArguments.KeepOnTopEventArgs e)
        {
            this.TopMost = e.State;
        }

        void QuickTimer_OnModeChange(object sender, EventArguments.ModeChangedEventArgs e)
        {
            // All three items are cleared first, so exactly one is checked for the three known
            // modes. Any other mode value leaves none checked.
            this.ramainToolStripMenuItem.Checked = false;
            this.elapsedToolStripMenuItem1.Checked = false;
            this.timeToolStripMenuItem1.Checked = false;
            switch(e.Mode)
            {
                case TimerMode.Countdown:
                    this.ramainToolStripMenuItem.Checked = true;
                    break;
                case TimerMode.Elapsed:
                    this.elapsedToolStripMenuItem1.Checked = true;
                    break;
                case TimerMode.Time:
                    this.timeToolStripMenuItem1.Checked = true;
                    break;
            }
        }

        void QuickTimer_OnShowSettings(object sender, EventArgs e)
        {
            using(DalnoTec.DinnerTimerLite.SettingsUI.Settings st = new DalnoTec.DinnerTimerLite.SettingsUI.Settings())
            {
                st.ShowDialog(this);
            }
        }

        /// <summary>
        /// Hands the address to the shell via Process.Start, which opens it with the system's
        /// default handler.
        /// </summary>
        void QuickTimer_OnShowWebPage(object sender, EventArguments.OpenWebPageEventArgs e)
        {
            Process.Start(e.URL);
        }

        void QuickTimer_OnShowException(object sender, EventArguments.ShowExceptionEventArgs e)
        {
            // If the event is raised off the UI thread, the handler re-enters itself through
            // Invoke before touching any UI.
            if(this.InvokeRequired)
            {
                QuickTimer.OnShowExceptionEventHandler evh = new QuickTimer.OnShowExceptionEventHandler(QuickTimer_OnShowException);
                this.Invoke(evh, new object[] { sender, e });
                return;
            }
            // String.Format receives this string array as its params object array, so {0} is the
            // newline, {1} the event message and {2} the exception message, giving "Error : msg",
            // the exception text, and a trailing newline.
            string[] ms = new string[] { Environment.NewLine, e.Message, e.Exception.Message };
            string msg = String.Format("Error : {1}{0}{2}{0}", ms);
            MessageBox.Show(msg, "Quick Timer Lite", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        void QuickTimer_OnSettingsLoaded(object sender, EventArgs e)
        {
            if(this.InvokeRequired)
            {
                EventHandler evh = new EventHandler(QuickTimer_OnSettingsLoaded);
                this.Invoke(evh, new object[] { sender, e });
                return;
            }
            // Clearing first keeps the submenu from gaining duplicates if settings load more than
            // once. Each new item carries its notifier in Tag for item_Click to read back.
            this.notifierOptioneToolStripMenuItem.DropDownItems.Clear();
            // Now add them.
            foreach(DalnoTec.DinnerTimerLite.Notifiers.INotifier n in QuickTimer.Notifiers)
            {
                ToolStripMenuItem tsmi = new ToolStripMenuItem(n.Title);
                tsmi.Click += new EventHandler(item_Click);
                tsmi.Tag = n;
                this.notifierOptioneToolStripMenuItem.DropDownItems.Add(tsmi);
            }
        }

        /// <summary>
        /// Passes the balloon's duration, title, text and icon straight to the tray icon.
        /// </summary>
        void QuickTimer_OnShowBaloon(object sender, EventArguments.ShowBaloonEventArgs e)
        {
            this.notifyIcon1.ShowBalloonTip(e.MilliSecondDelay, e.Title, e.Message, e.Icon);
        }

        /// <summary>
        /// Each timer tick refreshes the tray tooltip.
        /// </summary>
        void QuickTimer_OnTimerTick(object sender, EventArgs e)
        {
            this.UpdateTrayToolTip();
        }

        void QuickTimer_OnApplicationClosing(object sender, FormClosingEventArgs e)
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new QuickTimer.OnApplicationClosingEventHandler(QuickTimer_OnApplicationClosing), new object[] { sender, e });
                return;
            }
            // Any answer except OK sets e.Cancel, which hands the refusal back to whoever raised
            // the event.
            DialogResult dr = MessageBox.Show("Quit Dinner Timer Lite?", "Quit", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if(dr != DialogResult.OK)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Exit and the tray Close item both come here.
        /// </summary>
        private void ReallyClose()
        {
            this.m_ReallyClose = true;
            this.Close();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ReallyClose();
        }

        /// <summary>
        /// The close button only hides the window when m_ReallyClose is false and the tray setting
        /// is on; the event is cancelled so the app keeps running in the tray. Every other close,
        /// such as the close button with the setting off, Exit, the tray Close item, or a Windows
        /// shutdown, goes to the else branch and calls QuickTimer.Closing.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing from the close button, and are we sending to tray?
            if(!m_ReallyClose && (e.CloseReason == CloseReason.UserClosing) && QuickTimer.Settings.SendToTrayOnClose)
            {
                // Yup, just hide us.
                e.Cancel = true;
                // Hiding also removes the taskbar button; the tray icon's double-click or Show
                // Timer brings the window back.
                this.ShowQuickTimer(false);
                return;
            }
            else
            {
                // Close is comming wheather we like it or not. Save the settings.
                try
                {
                    // Any exception is only traced, so a failure while closing QuickTimer never
                    // stops the window from closing.
                    QuickTimer.Closing();
                }
                catch(Exception ex)
                {
                    Trace.WriteLine(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Visibility and the taskbar button always change together.
        /// </summary>
        private void ShowQuickTimer(bool show)
        {
            this.Visible = show;
            this.ShowInTaskbar = show;
            if(show)
            {
                // Now we can show too
                if(this.WindowState == FormWindowState.Minimized)
                {
                    // The window is restored from minimized before Activate, otherwise showing it
                    // would leave it minimized.
                    this.WindowState = FormWindowState.Normal;
                }
                this.Activate();
            }
        }

        private void UpdateTrayToolTip()
        {
            string remaining = string.Empty;
            if(QuickTimer.Running)
            {
                // Time left until CompleteTime. With 12 min 5 s left, Hours is 0 and the text is
                // "12:05 remaining". Math.Abs drops the minus sign, so 30 s past completion reads
                // "00:30 remaining".
                TimeSpan ts = QuickTimer.CompleteTime.Subtract(DateTime.Now);
                if(ts.Hours == 0)
                {
                    remaining = String.Format("{0:00}:{1:00}", Math.Abs(ts.Minutes), Math.Abs(ts.Seconds));
                }
                else
                {
                    // Once an hour or more remains, the hours field is added, e.g. "01:05:00".
                    remaining = String.Format("{0:00}:{1:00}:{2:00}", Math.Abs(ts.Hours), Math.Abs(ts.Minutes), Math.Abs(ts.Seconds));
                }
                remaining += " remaining";
            }
            else
            {
                remaining = "Not running";
            }
            notifyIcon1.Text = String.Format("Dinner Timer Lite{0}{1}", Environment.NewLine, remaining);
        }

        #endregion

        private void toolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.ReallyClose();
        }

        private void showTimerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowQuickTimer(true);
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.ShowQuickTimer(true);
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // Minimizing hides the window completely only when the tray-on-minimize setting is on;
            // otherwise it minimizes normally.
            if(WindowState == FormWindowState.Minimized && QuickTimer.Settings.SendToTrayOnMinimize)
            {
                this.ShowQuickTimer(false);
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }

        private void ramainToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The three mode items only ask QuickTimer to switch. The check marks change later, in
            // QuickTimer_OnModeChange.
            QuickTimer.SetMode(this, TimerMode.Countdown);
        }

        private void timeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            QuickTimer.SetMode(this, TimerMode.Time);
        }
        private void elapsedToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            QuickTimer.SetMode(this, TimerMode.Elapsed);
        }

        /// <summary>
        /// Ensures QuickTimer.Instance is disposed at most once, even if Dispose(true) is called
        /// again.
        /// </summary>
        private bool disposed = false;

        protected override void Dispose(bool disposing)
        {
            if(disposing && !this.disposed)
            {
                try
                {
                    // The finally sets the flag even if this throws, so a later Dispose does not
                    // try again.
                    QuickTimer.Instance.Dispose();
                }
                finally
                {
                    this.disposed = true;
                }
            }
            
            if(disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
