namespace DalnoTec.DinnerTimerLite
{
    partial class Form1 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setTimerDurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxRunTime;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DalnoTec.DinnerTimerLite.Controls.Time time1;
        private System.Windows.Forms.ToolStripMenuItem adjustStartTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem notifierOptioneToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripNotifyIcon;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem showTimerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private DalnoTec.DinnerTimerLite.Controls.Buttons buttons1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem modeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem timeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem elapsedToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ramainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemresources;
        private System.Windows.Forms.ToolStripMenuItem larderWarecomToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem recipiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recipieBooksToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem dinnerTimercomToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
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
            this.larderWarecomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.recipiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recipieBooksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.dinnerTimercomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBoxRunTime = new System.Windows.Forms.ToolStripComboBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.time1 = new DalnoTec.DinnerTimerLite.Controls.Time();
            this.buttons1 = new DalnoTec.DinnerTimerLite.Controls.Buttons();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripNotifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.modeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.elapsedToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ramainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStripNotifyIcon.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.toolStripComboBoxRunTime});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0); this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(312, 25);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 21);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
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
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(58, 21);
            this.settingsToolStripMenuItem.Text = "&Settings";
            // 
            // setTimerDurationToolStripMenuItem
            // 
            this.setTimerDurationToolStripMenuItem.Name = "setTimerDurationToolStripMenuItem";
            this.setTimerDurationToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.setTimerDurationToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.setTimerDurationToolStripMenuItem.Text = "&Set &Timer Duration...";
            this.setTimerDurationToolStripMenuItem.Click += new System.EventHandler(this.setTimerDurationToolStripMenuItem_Click);
            // 
            // adjustStartTimeToolStripMenuItem
            // 
            this.adjustStartTimeToolStripMenuItem.Name = "adjustStartTimeToolStripMenuItem";
            this.adjustStartTimeToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.adjustStartTimeToolStripMenuItem.Text = "&Adjust Start Time...";
            this.adjustStartTimeToolStripMenuItem.Visible = false;
            this.adjustStartTimeToolStripMenuItem.Click += new System.EventHandler(this.adjustStartTimeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(221, 6);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("optionsToolStripMenuItem.Image")));
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.optionsToolStripMenuItem.Text = "&Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // notifierOptioneToolStripMenuItem
            // 
            this.notifierOptioneToolStripMenuItem.Name = "notifierOptioneToolStripMenuItem";
            this.notifierOptioneToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.notifierOptioneToolStripMenuItem.Text = "&Notifier Options";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemresources,
            this.toolStripMenuItem5,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 21);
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
            this.toolStripMenuItemresources.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemresources.Text = "Resources";
            // 
            // larderWarecomToolStripMenuItem
            // 
            this.larderWarecomToolStripMenuItem.Name = "larderWarecomToolStripMenuItem";
            this.larderWarecomToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.larderWarecomToolStripMenuItem.Text = "&pantry-site.example...";
            this.larderWarecomToolStripMenuItem.Click += new System.EventHandler(this.larderWarecomToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(174, 6);
            // 
            // recipiesToolStripMenuItem
            // 
            this.recipiesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("recipiesToolStripMenuItem.Image")));
            this.recipiesToolStripMenuItem.Name = "recipiesToolStripMenuItem";
            this.recipiesToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.recipiesToolStripMenuItem.Text = "&Recipe\'s...";
            this.recipiesToolStripMenuItem.Visible = false;
            this.recipiesToolStripMenuItem.Click += new System.EventHandler(this.recipiesToolStripMenuItem_Click);
            // 
            // recipieBooksToolStripMenuItem
            // 
            this.recipieBooksToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("recipieBooksToolStripMenuItem.Image")));
            this.recipieBooksToolStripMenuItem.Name = "recipieBooksToolStripMenuItem";
            this.recipieBooksToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.recipieBooksToolStripMenuItem.Text = "&Cookery Books...";
            this.recipieBooksToolStripMenuItem.Click += new System.EventHandler(this.recipieBooksToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(174, 6);
            // 
            // dinnerTimercomToolStripMenuItem
            // 
            this.dinnerTimercomToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("dinnerTimercomToolStripMenuItem.Image")));
            this.dinnerTimercomToolStripMenuItem.Name = "dinnerTimercomToolStripMenuItem";
            this.dinnerTimercomToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.dinnerTimercomToolStripMenuItem.Text = "&meal-clock.example...";
            this.dinnerTimercomToolStripMenuItem.Click += new System.EventHandler(this.dinnerTimercomToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(149, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutToolStripMenuItem.Image")));
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripComboBoxRunTime
            // 
            this.toolStripComboBoxRunTime.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripComboBoxRunTime.Name = "toolStripComboBoxRunTime";
            this.toolStripComboBoxRunTime.Size = new System.Drawing.Size(75, 21);
            this.toolStripComboBoxRunTime.ToolTipText = "Set Timer Time.";
            this.toolStripComboBoxRunTime.TextChanged += new System.EventHandler(this.toolStripComboBoxRunTime_TextChanged);
            this.toolStripComboBoxRunTime.Leave += new System.EventHandler(this.toolStripComboBoxRunTime_Leave);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.time1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.buttons1);
            this.splitContainer1.Size = new System.Drawing.Size(312, 230);
            this.splitContainer1.SplitterDistance = 150;
            this.splitContainer1.TabIndex = 2;
            // 
            // time1
            // 
            this.time1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.time1.Location = new System.Drawing.Point(0, 0);
            this.time1.Name = "time1";
            this.time1.Size = new System.Drawing.Size(312, 150);
            this.time1.TabIndex = 0;
            // 
            // buttons1
            // 
            this.buttons1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttons1.Location = new System.Drawing.Point(0, 0);
            this.buttons1.Name = "buttons1";
            this.buttons1.Size = new System.Drawing.Size(312, 76);
            this.buttons1.TabIndex = 1;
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
            this.toolStripMenuItem4,
            this.toolStripMenuItemClose});
            this.contextMenuStripNotifyIcon.Name = "contextMenuStripNotifyIcon";
            this.contextMenuStripNotifyIcon.Size = new System.Drawing.Size(141, 54);
            // 
            // showTimerToolStripMenuItem
            // 
            this.showTimerToolStripMenuItem.Name = "showTimerToolStripMenuItem";
            this.showTimerToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.showTimerToolStripMenuItem.Text = "Show Timer";
            this.showTimerToolStripMenuItem.Click += new System.EventHandler(this.showTimerToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(137, 6);
            // 
            // toolStripMenuItemClose
            // 
            this.toolStripMenuItemClose.Name = "toolStripMenuItemClose";
            this.toolStripMenuItemClose.Size = new System.Drawing.Size(140, 22);
            this.toolStripMenuItemClose.Text = "Close";
            this.toolStripMenuItemClose.Click += new System.EventHandler(this.toolStripMenuItemClose_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(112, 26);
            // 
            // modeToolStripMenuItem
            // 
            this.modeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.timeToolStripMenuItem1,
            this.elapsedToolStripMenuItem1,
            this.ramainToolStripMenuItem});
            this.modeToolStripMenuItem.Name = "modeToolStripMenuItem";
            this.modeToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.modeToolStripMenuItem.Text = "&Mode";
            // 
            // timeToolStripMenuItem1
            // 
            this.timeToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("timeToolStripMenuItem1.Image")));
            this.timeToolStripMenuItem1.Name = "timeToolStripMenuItem1";
            this.timeToolStripMenuItem1.Size = new System.Drawing.Size(122, 22);
            this.timeToolStripMenuItem1.Text = "&Time";
            this.timeToolStripMenuItem1.Click += new System.EventHandler(this.timeToolStripMenuItem1_Click);
            // 
            // elapsedToolStripMenuItem1
            // 
            this.elapsedToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("elapsedToolStripMenuItem1.Image")));
            this.elapsedToolStripMenuItem1.Name = "elapsedToolStripMenuItem1";
            this.elapsedToolStripMenuItem1.Size = new System.Drawing.Size(122, 22);
            this.elapsedToolStripMenuItem1.Text = "&Elapsed";
            this.elapsedToolStripMenuItem1.Click += new System.EventHandler(this.elapsedToolStripMenuItem1_Click);
            // 
            // ramainToolStripMenuItem
            // 
            this.ramainToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ramainToolStripMenuItem.Image")));
            this.ramainToolStripMenuItem.Name = "ramainToolStripMenuItem";
            this.ramainToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.ramainToolStripMenuItem.Text = "&Remain";
            this.ramainToolStripMenuItem.Click += new System.EventHandler(this.ramainToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(312, 255);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(320, 254);
            this.Name = "Form1";
            this.Opacity = 0.25D;
            this.Text = "Dinner Timer Lite";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStripNotifyIcon.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
