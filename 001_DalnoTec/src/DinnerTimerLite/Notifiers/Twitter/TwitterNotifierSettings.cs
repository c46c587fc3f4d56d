/*
 * Edits the Twitter account and the per-event messages. Initialize builds one list row per
 * TwitterNotifierSetting and tags each row with that setting. Typing in the message box changes
 * only the selected row's text. Save then copies the account fields, and each row's text and check
 * state, back into the tagged settings. Send now runs Save first, and then asks the notifier to
 * act on the selected row's setting.
 */
namespace DalnoTec.DinnerTimerLite.Notifiers.Twitter
{
    using System;
    using System.Windows.Forms;
    using DalnoTec.DinnerTimer.Plugins.Notifiers.Twitter;

    /// <summary>
    /// Twitter account and, for each event, its message and whether it is sent.
    /// </summary>
    public class TwitterNotifierSettings : NotifierSettingsBase
    {
        private Label labelUserName;
        private TextBox textBoxUserName;
        private Label labelPassword;
        private TextBox textBoxPassword;
        private ListView listViewMessages;
        private ColumnHeader columnHeaderEvent;
        private ColumnHeader columnHeaderMessage;
        private Label labelMessage;
        private TextBox textBoxMessage;
        private Button buttonSendNow;

        public TwitterNotifierSettings(TwitterNotifier notifier)
            : base(notifier)
        {
            InitializeComponent();
        }

        private TwitterNotifierSettingsCollection TwitterSettings
        {
            get { return (TwitterNotifierSettingsCollection)((TwitterNotifier)this.Notifier).Settings; }
        }

        #region SettingsBase members

        public override void Initialize()
        {
            base.Initialize();
            textBoxUserName.Text = TwitterSettings.TwitterAccessSettings.UserName;
            textBoxPassword.Text = TwitterSettings.TwitterAccessSettings.GetPassword();

            // The rows hold copies of the messages; the settings change only in Save.
            listViewMessages.Items.Clear();
            // Settings that are not TwitterNotifierSetting get no row, so Save never changes them.
            foreach (NotifierSettingBase setting in TwitterSettings.EventSettings)
            {
                TwitterNotifierSetting messageSetting = setting as TwitterNotifierSetting;
                if (messageSetting != null)
                {
                    // Alias names share values with the timer names, so the enum does not fix
                    // which of the two names a row shows.
                    ListViewItem item = new ListViewItem(messageSetting.NotifierType.ToString());
                    item.SubItems.Add(messageSetting.Message);
                    // A checked row means RunOnce and an unchecked row means DontRun; Save maps
                    // them back the same way.
                    item.Checked = (messageSetting.Action == NotifyAction.RunOnce);
                    // The tag holds the setting object itself, so Save writes into the same
                    // instance the collection holds.
                    item.Tag = messageSetting;
                    listViewMessages.Items.Add(item);
                }
            }
            // After Clear no row is selected, so the message box and Send now start disabled.
            ShowSelectedMessage();
        }

        public override void Save()
        {
            base.Save();
            TwitterSettings.TwitterAccessSettings.UserName = textBoxUserName.Text;
            TwitterSettings.TwitterAccessSettings.SetPassword(textBoxPassword.Text);
            foreach (ListViewItem item in listViewMessages.Items)
            {
                TwitterNotifierSetting messageSetting = (TwitterNotifierSetting)item.Tag;
                // Column 1 holds the message as edited through textBoxMessage_TextChanged.
                messageSetting.Message = item.SubItems[1].Text;
                messageSetting.Action = item.Checked ? NotifyAction.RunOnce : NotifyAction.DontRun;
            }
        }

        #endregion

        /// <summary>
        /// MultiSelect is off, so at most one row is selected.
        /// </summary>
        private ListViewItem SelectedItem
        {
            get
            {
                if (listViewMessages.SelectedItems.Count > 0)
                {
                    return listViewMessages.SelectedItems[0];
                }
                return null;
            }
        }

        private void ShowSelectedMessage()
        {
            ListViewItem item = SelectedItem;
            textBoxMessage.Enabled = (item != null);
            buttonSendNow.Enabled = (item != null);
            // Setting Text raises textBoxMessage_TextChanged. With a row selected, that handler
            // writes the same text back into the row. With none selected, it writes nothing.
            textBoxMessage.Text = (item != null) ? item.SubItems[1].Text : string.Empty;
        }

        private void listViewMessages_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSelectedMessage();
        }

        private void textBoxMessage_TextChanged(object sender, EventArgs e)
        {
            ListViewItem item = SelectedItem;
            if (item != null)
            {
                // Only the row changes here; the TwitterNotifierSetting stays unchanged until
                // Save.
                item.SubItems[1].Text = textBoxMessage.Text;
            }
        }

        /// <summary>
        /// Applies the page, so the account and message on screen are the ones sent.
        /// </summary>
        private void buttonSendNow_Click(object sender, EventArgs e)
        {
            ListViewItem item = SelectedItem;
            if (item == null)
            {
                return;
            }

            try
            {
                // Save also commits every other row and the account fields. Any exception from
                // Save or DoAction is shown in a message box instead of propagating.
                Save();
                ((TwitterNotifier)this.Notifier).DoAction((TwitterNotifierSetting)item.Tag);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Twitter Notifier", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Wires the selection, text and click handlers that keep the rows and the message box in
        /// step.
        /// </summary>
        private void InitializeComponent()
        {
            labelUserName = new Label();
            textBoxUserName = new TextBox();
            labelPassword = new Label();
            textBoxPassword = new TextBox();
            listViewMessages = new ListView();
            columnHeaderEvent = new ColumnHeader();
            columnHeaderMessage = new ColumnHeader();
            labelMessage = new Label();
            textBoxMessage = new TextBox();
            buttonSendNow = new Button();
            SuspendLayout();
            // 
            // labelUserName
            // 
            labelUserName.AutoSize = true;
            labelUserName.Location = new System.Drawing.Point(3, 8);
            labelUserName.Name = "labelUserName";
            labelUserName.Text = "User name :";
            // 
            // textBoxUserName
            // 
            textBoxUserName.Location = new System.Drawing.Point(80, 5);
            textBoxUserName.Name = "textBoxUserName";
            textBoxUserName.Size = new System.Drawing.Size(160, 20);
            textBoxUserName.TabIndex = 0;
            // 
            // labelPassword
            // 
            labelPassword.AutoSize = true;
            labelPassword.Location = new System.Drawing.Point(3, 34);
            labelPassword.Name = "labelPassword";
            labelPassword.Text = "Password :";
            // 
            // textBoxPassword
            // 
            textBoxPassword.Location = new System.Drawing.Point(80, 31);
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.PasswordChar = '*';
            textBoxPassword.Size = new System.Drawing.Size(160, 20);
            textBoxPassword.TabIndex = 1;
            // 
            // listViewMessages
            // 
            listViewMessages.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            listViewMessages.CheckBoxes = true;
            listViewMessages.Columns.AddRange(new ColumnHeader[] { columnHeaderEvent, columnHeaderMessage });
            listViewMessages.FullRowSelect = true;
            listViewMessages.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listViewMessages.Location = new System.Drawing.Point(3, 60);
            listViewMessages.MultiSelect = false;
            listViewMessages.Name = "listViewMessages";
            listViewMessages.Size = new System.Drawing.Size(384, 210);
            listViewMessages.TabIndex = 2;
            listViewMessages.UseCompatibleStateImageBehavior = false;
            listViewMessages.View = View.Details;
            listViewMessages.SelectedIndexChanged += new EventHandler(this.listViewMessages_SelectedIndexChanged);
            // 
            // columnHeaderEvent
            // 
            columnHeaderEvent.Text = "Send on";
            columnHeaderEvent.Width = 120;
            // 
            // columnHeaderMessage
            // 
            columnHeaderMessage.Text = "Message";
            columnHeaderMessage.Width = 240;
            // 
            // labelMessage
            // 
            labelMessage.AutoSize = true;
            labelMessage.Location = new System.Drawing.Point(3, 276);
            labelMessage.Name = "labelMessage";
            labelMessage.Text = "Message :";
            // 
            // textBoxMessage
            // 
            textBoxMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxMessage.Location = new System.Drawing.Point(3, 292);
            textBoxMessage.Multiline = true;
            textBoxMessage.Name = "textBoxMessage";
            textBoxMessage.Size = new System.Drawing.Size(384, 60);
            textBoxMessage.TabIndex = 3;
            textBoxMessage.TextChanged += new EventHandler(this.textBoxMessage_TextChanged);
            // 
            // buttonSendNow
            // 
            buttonSendNow.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonSendNow.Location = new System.Drawing.Point(312, 358);
            buttonSendNow.Name = "buttonSendNow";
            buttonSendNow.Size = new System.Drawing.Size(75, 23);
            buttonSendNow.TabIndex = 4;
            buttonSendNow.Text = "&Send now";
            buttonSendNow.UseVisualStyleBackColor = true;
            buttonSendNow.Click += new EventHandler(this.buttonSendNow_Click);
            // 
            // TwitterNotifierSettings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(labelUserName);
            Controls.Add(textBoxUserName);
            Controls.Add(labelPassword);
            Controls.Add(textBoxPassword);
            Controls.Add(listViewMessages);
            Controls.Add(labelMessage);
            Controls.Add(textBoxMessage);
            Controls.Add(buttonSendNow);
            Name = "TwitterNotifierSettings";
            Size = new System.Drawing.Size(390, 389);
            Text = "Twitter";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
