/*
 * Builds a tabbed dialog from SettingsBase pages. One form shows the program's own pages; the
 * other shows the pages one notifier supplies. Load calls Initialize on every page. OK first
 * checks every page with IsValid, then calls Save on each, and then asks either the notifier or
 * QuickTimer to write its settings file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DalnoTec.DinnerTimerLite.Notifiers;

namespace DalnoTec.DinnerTimerLite.SettingsUI
{
    /// <summary>
    /// The settings dialog: the program's own pages, or the pages of one notifier. OK saves every
    /// page when all are valid, then keeps the settings in their files.
    /// </summary>
    public class Settings : Form
    {
        private INotifier m_Notifier;
        /// <summary>
        /// Keeps the same order as the tabs, and this is the order Initialize, IsValid and Save run
        /// in.
        /// </summary>
        private List<SettingsBase> m_Pages = new List<SettingsBase>();

        /// <summary>
        /// The program's options: its notifiers and its time options.
        /// </summary>
        public Settings()
        {
            InitializeComponent();
            AddPage("Notifiers", new Notifiers());
            AddPage("Time options", new TimeOptionsSettings());
        }

        /// <summary>
        /// One notifier's own pages; a notifier without settings controls gives no pages.
        /// </summary>
        public Settings(INotifier notifier)
        {
            InitializeComponent();
            m_Notifier = notifier;
            this.Text = notifier.Title + " Settings";
            // A null list adds no tabs, so the dialog opens with only its OK and Cancel buttons.
            List<NotifierSettingsBase> pages = notifier.GetSettingsControls();
            if (pages != null)
            {
                foreach (NotifierSettingsBase page in pages)
                {
                    AddPage(page.Text, page);
                }
            }
        }

        private void AddPage(string title, SettingsBase page)
        {
            TabPage tabPage = new TabPage(title);
            page.Dock = DockStyle.Fill;
            tabPage.Controls.Add(page);
            tabControlPages.TabPages.Add(tabPage);
            m_Pages.Add(page);
        }

        /// <summary>
        /// Runs once, before the form is first shown, so each page reads the current settings only
        /// after every page has been added.
        /// </summary>
        private void Settings_Load(object sender, EventArgs e)
        {
            foreach (SettingsBase page in m_Pages)
            {
                page.Initialize();
            }
        }

        /// <summary>
        /// Two passes are needed. If any page fails, nothing is saved and the dialog stays open,
        /// because this button has no DialogResult of its own.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            foreach (SettingsBase page in m_Pages)
            {
                if (!page.IsValid())
                {
                    return;
                }
            }

            foreach (SettingsBase page in m_Pages)
            {
                page.Save();
            }

            // When the dialog was built for a notifier, only that notifier's file is written;
            // otherwise the program's own settings are written.
            if (m_Notifier != null)
            {
                m_Notifier.SaveSettings();
            }
            else
            {
                QuickTimer.SaveSettings();
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            tabControlPages = new TabControl();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            // 
            // tabControlPages
            // 
            tabControlPages.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControlPages.Location = new System.Drawing.Point(6, 6);
            tabControlPages.Name = "tabControlPages";
            tabControlPages.Size = new System.Drawing.Size(410, 440);
            tabControlPages.TabIndex = 0;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Location = new System.Drawing.Point(260, 452);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(341, 452);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // Settings
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(422, 484);
            Controls.Add(tabControlPages);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            MinimizeBox = false;
            Name = "Settings";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Options";
            Load += new EventHandler(this.Settings_Load);
            ResumeLayout(false);
        }
        #endregion

        private TabControl tabControlPages;
        private Button buttonOK;
        private Button buttonCancel;
    }
}
