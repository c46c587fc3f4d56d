namespace DalnoTec.DinnerTimerLite
{
    partial class DinnerTimer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DinnerTimer));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setTimerDurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adjustStartTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifierOptioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemresources = new System.Windows.Forms.ToolStripMenuItem();
            this.dinnerTimercomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.larderWarecomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.recipiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recipieBooksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.checkForNewVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBoxRunTime = new System.Windows.Forms.ToolStripComboBox();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripNotifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.revealTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.timerTrayRefresh = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new DalnoTec.DinnerTimerLite.Controls.Timer();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStripNotifyIcon.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.toolStripComboBoxRunTime});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(367, 27);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 23);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setTimerDurationToolStripMenuItem,
            this.adjustStartTimeToolStripMenuItem,
            this.toolStripMenuItem3,
            this.optionsToolStripMenuItem,
            this.notifierOptioneToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 23);
            this.settingsToolStripMenuItem.Text = "&Settings";
            // 
            // setTimerDurationToolStripMenuItem
            // 
            this.setTimerDurationToolStripMenuItem.Name = "setTimerDurationToolStripMenuItem";
            this.setTimerDurationToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control)));
            this.setTimerDurationToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.setTimerDurationToolStripMenuItem.Text = "&Set &Timer Duration...";
            this.setTimerDurationToolStripMenuItem.Visible = false;
            this.setTimerDurationToolStripMenuItem.Click += new System.EventHandler(this.setTimerDurationToolStripMenuItem_Click);
            // 
            // adjustStartTimeToolStripMenuItem
            // 
            this.adjustStartTimeToolStripMenuItem.Name = "adjustStartTimeToolStripMenuItem";
            this.adjustStartTimeToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.adjustStartTimeToolStripMenuItem.Text = "&Adjust Start Time...";
            this.adjustStartTimeToolStripMenuItem.Visible = false;
            this.adjustStartTimeToolStripMenuItem.Click += new System.EventHandler(this.adjustStartTimeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(220, 6);
            this.toolStripMenuItem3.Visible = false;
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("optionsToolStripMenuItem.Image")));
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.optionsToolStripMenuItem.Text = "&Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // notifierOptioneToolStripMenuItem
            // 
            this.notifierOptioneToolStripMenuItem.Name = "notifierOptioneToolStripMenuItem";
            this.notifierOptioneToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.notifierOptioneToolStripMenuItem.Text = "&Notifier Options";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemresources,
            this.toolStripMenuItem5,
            this.checkForNewVersionToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 23);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // toolStripMenuItemresources
            // 
            this.toolStripMenuItemresources.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dinnerTimercomToolStripMenuItem,
            this.toolStripMenuItem1,
            this.larderWarecomToolStripMenuItem,
            this.toolStripMenuItem2,
            this.recipiesToolStripMenuItem,
            this.recipieBooksToolStripMenuItem});
            this.toolStripMenuItemresources.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemresources.Image")));
            this.toolStripMenuItemresources.Name = "toolStripMenuItemresources";
            this.toolStripMenuItemresources.Size = new System.Drawing.Size(179, 22);
            this.toolStripMenuItemresources.Text = "Resources";
            // 
            // dinnerTimercomToolStripMenuItem
            // 
            this.dinnerTimercomToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("dinnerTimercomToolStripMenuItem.Image")));
            this.dinnerTimercomToolStripMenuItem.Name = "dinnerTimercomToolStripMenuItem";
            this.dinnerTimercomToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.dinnerTimercomToolStripMenuItem.Text = "&KitchenClock.example...";
            this.dinnerTimercomToolStripMenuItem.Click += new System.EventHandler(this.dinnerTimercomToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(173, 6);
            // 
            // larderWarecomToolStripMenuItem
            // 
            this.larderWarecomToolStripMenuItem.Name = "larderWarecomToolStripMenuItem";
            this.larderWarecomToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.larderWarecomToolStripMenuItem.Text = "&Pantry.example...";
            this.larderWarecomToolStripMenuItem.Click += new System.EventHandler(this.larderWarecomToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(173, 6);
            // 
            // recipiesToolStripMenuItem
            // 
            this.recipiesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("recipiesToolStripMenuItem.Image")));
            this.recipiesToolStripMenuItem.Name = "recipiesToolStripMenuItem";
            this.recipiesToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.recipiesToolStripMenuItem.Text = "&Recipe\'s...";
            this.recipiesToolStripMenuItem.Visible = false;
            this.recipiesToolStripMenuItem.Click += new System.EventHandler(this.recipiesToolStripMenuItem_Click);
            // 
            // recipieBooksToolStripMenuItem
            // 
            this.recipieBooksToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("recipieBooksToolStripMenuItem.Image")));
            this.recipieBooksToolStripMenuItem.Name = "recipieBooksToolStripMenuItem";
            this.recipieBooksToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.recipieBooksToolStripMenuItem.Text = "&Cookery Books...";
            this.recipieBooksToolStripMenuItem.Click += new System.EventHandler(this.recipieBooksToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(176, 6);
            // 
            // checkForNewVersionToolStripMenuItem
            // 
            this.checkForNewVersionToolStripMenuItem.Name = "checkForNewVersionToolStripMenuItem";
            this.checkForNewVersionToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.checkForNewVersionToolStripMenuItem.Text = "Check for updates...";
            this.checkForNewVersionToolStripMenuItem.Click += new System.EventHandler(this.checkForNewVersionToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutToolStripMenuItem.Image")));
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripComboBoxRunTime
            // 
            this.toolStripComboBoxRunTime.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripComboBoxRunTime.Name = "toolStripComboBoxRunTime";
            this.toolStripComboBoxRunTime.Size = new System.Drawing.Size(100, 23);
            this.toolStripComboBoxRunTime.ToolTipText = "Set Timer Time.";
            this.toolStripComboBoxRunTime.TextChanged += new System.EventHandler(this.toolStripComboBoxRunTime_TextChanged);
            this.toolStripComboBoxRunTime.Leave += new System.EventHandler(this.toolStripComboBoxRunTime_Leave);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStripNotifyIcon;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Dinner Timer Lite";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // contextMenuStripNotifyIcon
            // 
            this.contextMenuStripNotifyIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showTimerToolStripMenuItem,
            this.revealTimerToolStripMenuItem,
            this.toolStripMenuItem4,
            this.toolStripMenuItemClose});
            this.contextMenuStripNotifyIcon.Name = "contextMenuStripNotifyIcon";
            this.contextMenuStripNotifyIcon.Size = new System.Drawing.Size(143, 76);
            // 
            // showTimerToolStripMenuItem
            // 
            this.showTimerToolStripMenuItem.Name = "showTimerToolStripMenuItem";
            this.showTimerToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.showTimerToolStripMenuItem.Text = "Show Timer";
            this.showTimerToolStripMenuItem.Click += new System.EventHandler(this.showTimerToolStripMenuItem_Click);
            // 
            // revealTimerToolStripMenuItem
            // 
            this.revealTimerToolStripMenuItem.Name = "revealTimerToolStripMenuItem";
            this.revealTimerToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.revealTimerToolStripMenuItem.Text = "Reveal Timer";
            this.revealTimerToolStripMenuItem.Click += new System.EventHandler(this.revealTimerToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(139, 6);
            // 
            // toolStripMenuItemClose
            // 
            this.toolStripMenuItemClose.Name = "toolStripMenuItemClose";
            this.toolStripMenuItemClose.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItemClose.Text = "Close";
            this.toolStripMenuItemClose.Click += new System.EventHandler(this.toolStripMenuItemClose_Click);
            // 
            // timerTrayRefresh
            // 
            this.timerTrayRefresh.Interval = 1000;
            this.timerTrayRefresh.Tick += new System.EventHandler(this.timerTrayRefresh_Tick);
            // 
            // timer1
            // 
            this.timer1.BackColor = System.Drawing.Color.White;
            this.timer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timer1.Location = new System.Drawing.Point(0, 27);
            this.timer1.Name = "timer1";
            this.timer1.Size = new System.Drawing.Size(367, 285);
            this.timer1.TabIndex = 2;
            this.timer1.TimerModule = null;
            // 
            // DinnerTimer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(367, 312);
            this.Controls.Add(this.timer1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(320, 254);
            this.Name = "DinnerTimer";
            this.Opacity = 0.25;
            this.Text = "Dinner Timer Lite";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStripNotifyIcon.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setTimerDurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxRunTime;
        private System.Windows.Forms.ToolStripMenuItem adjustStartTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem notifierOptioneToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripNotifyIcon;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem showTimerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemresources;
        private System.Windows.Forms.ToolStripMenuItem larderWarecomToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem recipiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recipieBooksToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem dinnerTimercomToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem checkForNewVersionToolStripMenuItem;
        private DalnoTec.DinnerTimerLite.Controls.Timer timer1;
        private System.Windows.Forms.Timer timerTrayRefresh;
        private System.Windows.Forms.ToolStripMenuItem revealTimerToolStripMenuItem;
    }
}
