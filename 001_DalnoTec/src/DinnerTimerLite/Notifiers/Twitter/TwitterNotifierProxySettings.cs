/*
 * Edits the proxy fields of the Twitter notifier's TwitterAccessSettings. Initialize copies the
 * stored values into the controls and Save writes them back, so edits reach the settings only when
 * Save runs. Both passwords go through GetProxyPassword and SetProxyPassword rather than a plain
 * property.
 */
namespace DalnoTec.DinnerTimerLite.Notifiers.Twitter
{
    using System;
    using System.Windows.Forms;
    using DalnoTec.DinnerTimer.Plugins.Notifiers.Twitter;

    /// <summary>
    /// The proxy server the Twitter notifier posts through.
    /// </summary>
    public class TwitterNotifierProxySettings : NotifierSettingsBase
    {
        private CheckBox checkBoxUseProxyServer;
        private Label labelHost;
        private TextBox textBoxHost;
        private Label labelPort;
        private NumericUpDown numericUpDownPort;
        private Label labelBypassList;
        private TextBox textBoxBypassList;
        private CheckBox checkBoxBypassOnLocal;
        private Label labelUserName;
        private TextBox textBoxUserName;
        private Label labelPassword;
        private TextBox textBoxPassword;

        public TwitterNotifierProxySettings(TwitterNotifier notifier)
            : base(notifier)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Evaluated again on every use, so it follows whichever settings object the notifier holds
        /// at that moment.
        /// </summary>
        private TwitterAccessSettings AccessSettings
        {
            get { return ((TwitterNotifierSettingsCollection)((TwitterNotifier)this.Notifier).Settings).TwitterAccessSettings; }
        }

        #region SettingsBase members

        public override void Initialize()
        {
            base.Initialize();
            checkBoxUseProxyServer.Checked = AccessSettings.UseProxyServer;
            textBoxHost.Text = AccessSettings.ProxyHost;
            // The stored port must lie in the control's range of 0 to 65535, or assigning Value
            // throws.
            numericUpDownPort.Value = AccessSettings.ProxyPort;
            textBoxBypassList.Text = AccessSettings.ProxyBypassList;
            checkBoxBypassOnLocal.Checked = AccessSettings.ProxyBypassOnLocal;
            textBoxUserName.Text = AccessSettings.ProxyUsername;
            textBoxPassword.Text = AccessSettings.GetProxyPassword();
        }

        public override void Save()
        {
            base.Save();
            AccessSettings.UseProxyServer = checkBoxUseProxyServer.Checked;
            AccessSettings.ProxyHost = textBoxHost.Text;
            // The control's value is a whole number within 0 to 65535, so the cast to int cannot
            // overflow.
            AccessSettings.ProxyPort = (int)numericUpDownPort.Value;
            AccessSettings.ProxyBypassList = textBoxBypassList.Text;
            AccessSettings.ProxyBypassOnLocal = checkBoxBypassOnLocal.Checked;
            AccessSettings.ProxyUsername = textBoxUserName.Text;
            AccessSettings.SetProxyPassword(textBoxPassword.Text);
        }

        #endregion

        /// <summary>
        /// Builds the controls. BeginInit and EndInit bracket the port control while its Maximum is
        /// set.
        /// </summary>
        private void InitializeComponent()
        {
            checkBoxUseProxyServer = new CheckBox();
            labelHost = new Label();
            textBoxHost = new TextBox();
            labelPort = new Label();
            numericUpDownPort = new NumericUpDown();
            labelBypassList = new Label();
            textBoxBypassList = new TextBox();
            checkBoxBypassOnLocal = new CheckBox();
            labelUserName = new Label();
            textBoxUserName = new TextBox();
            labelPassword = new Label();
            textBoxPassword = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownPort)).BeginInit();
            SuspendLayout();
            // 
            // checkBoxUseProxyServer
            // 
            checkBoxUseProxyServer.AutoSize = true;
            checkBoxUseProxyServer.Location = new System.Drawing.Point(6, 6);
            checkBoxUseProxyServer.Name = "checkBoxUseProxyServer";
            checkBoxUseProxyServer.TabIndex = 0;
            checkBoxUseProxyServer.Text = "&Use a proxy server";
            // 
            // labelHost
            // 
            labelHost.AutoSize = true;
            labelHost.Location = new System.Drawing.Point(3, 37);
            labelHost.Name = "labelHost";
            labelHost.Text = "Host :";
            // 
            // textBoxHost
            // 
            textBoxHost.Location = new System.Drawing.Point(100, 34);
            textBoxHost.Name = "textBoxHost";
            textBoxHost.Size = new System.Drawing.Size(180, 20);
            textBoxHost.TabIndex = 1;
            // 
            // labelPort
            // 
            labelPort.AutoSize = true;
            labelPort.Location = new System.Drawing.Point(3, 63);
            labelPort.Name = "labelPort";
            labelPort.Text = "Port :";
            // 
            // numericUpDownPort
            // 
            numericUpDownPort.Location = new System.Drawing.Point(100, 60);
            numericUpDownPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numericUpDownPort.Name = "numericUpDownPort";
            numericUpDownPort.Size = new System.Drawing.Size(80, 20);
            numericUpDownPort.TabIndex = 2;
            // 
            // labelBypassList
            // 
            labelBypassList.AutoSize = true;
            labelBypassList.Location = new System.Drawing.Point(3, 89);
            labelBypassList.Name = "labelBypassList";
            labelBypassList.Text = "Bypass list :";
            // 
            // textBoxBypassList
            // 
            textBoxBypassList.Location = new System.Drawing.Point(100, 86);
            textBoxBypassList.Name = "textBoxBypassList";
            textBoxBypassList.Size = new System.Drawing.Size(280, 20);
            textBoxBypassList.TabIndex = 3;
            // 
            // checkBoxBypassOnLocal
            // 
            checkBoxBypassOnLocal.AutoSize = true;
            checkBoxBypassOnLocal.Location = new System.Drawing.Point(100, 112);
            checkBoxBypassOnLocal.Name = "checkBoxBypassOnLocal";
            checkBoxBypassOnLocal.TabIndex = 4;
            checkBoxBypassOnLocal.Text = "&Bypass proxy server for local addresses";
            // 
            // labelUserName
            // 
            labelUserName.AutoSize = true;
            labelUserName.Location = new System.Drawing.Point(3, 143);
            labelUserName.Name = "labelUserName";
            labelUserName.Text = "User name :";
            // 
            // textBoxUserName
            // 
            textBoxUserName.Location = new System.Drawing.Point(100, 140);
            textBoxUserName.Name = "textBoxUserName";
            textBoxUserName.Size = new System.Drawing.Size(180, 20);
            textBoxUserName.TabIndex = 5;
            // 
            // labelPassword
            // 
            labelPassword.AutoSize = true;
            labelPassword.Location = new System.Drawing.Point(3, 169);
            labelPassword.Name = "labelPassword";
            labelPassword.Text = "Password :";
            // 
            // textBoxPassword
            // 
            textBoxPassword.Location = new System.Drawing.Point(100, 166);
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.PasswordChar = '*';
            textBoxPassword.Size = new System.Drawing.Size(180, 20);
            textBoxPassword.TabIndex = 6;
            // 
            // TwitterNotifierProxySettings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(checkBoxUseProxyServer);
            Controls.Add(labelHost);
            Controls.Add(textBoxHost);
            Controls.Add(labelPort);
            Controls.Add(numericUpDownPort);
            Controls.Add(labelBypassList);
            Controls.Add(textBoxBypassList);
            Controls.Add(checkBoxBypassOnLocal);
            Controls.Add(labelUserName);
            Controls.Add(textBoxUserName);
            Controls.Add(labelPassword);
            Controls.Add(textBoxPassword);
            Name = "TwitterNotifierProxySettings";
            Size = new System.Drawing.Size(390, 389);
            Text = "Proxy";
            ((System.ComponentModel.ISupportInitialize)(numericUpDownPort)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
