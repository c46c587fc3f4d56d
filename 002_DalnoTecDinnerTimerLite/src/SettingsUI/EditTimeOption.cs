/*
 * Shows a fixed-size modal dialog that copies one time option into its controls when built and
 * copies the controls back only when OK is clicked. Cancel, or closing the window, leaves the
 * option as it was.
 */
using System;
using System.Windows.Forms;

using DalnoTec.DinnerTimerLite.Settings;

namespace DalnoTec.DinnerTimerLite.SettingsUI
{
    /// <summary>
    /// Edits a time option; OK writes the values back to it, Cancel leaves it.
    /// </summary>
    public class EditTimeOption : Form
    {
        private TimeOption m_TimeOption;

        public EditTimeOption(TimeOption timeOption)
        {
            InitializeComponent();
            m_TimeOption = timeOption;
            textBoxName.Text = timeOption.Name;
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside its range, which is 0
            // to 9999 here, and 0 to 3600 for the restart delay below. A stored value outside that
            // range would fail at this point.
            numericUpDownMinutes.Value = timeOption.Minutes;
            checkBoxRestartOnComplete.Checked = timeOption.RestartOnComplete;
            numericUpDownRestartDelay.Value = timeOption.RestartDelay;
        }

        /// <summary>
        /// The Click handler runs before the form closes, because the button's DialogResult is OK.
        /// The values are therefore written back before ShowDialog returns OK to the caller.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            m_TimeOption.Name = textBoxName.Text;
            m_TimeOption.Minutes = (int)numericUpDownMinutes.Value;
            m_TimeOption.RestartOnComplete = checkBoxRestartOnComplete.Checked;
            m_TimeOption.RestartDelay = (int)numericUpDownRestartDelay.Value;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            labelName = new Label();
            textBoxName = new TextBox();
            labelMinutes = new Label();
            numericUpDownMinutes = new NumericUpDown();
            checkBoxRestartOnComplete = new CheckBox();
            labelRestartDelay = new Label();
            numericUpDownRestartDelay = new NumericUpDown();
            buttonOK = new Button();
            buttonCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownRestartDelay)).BeginInit();
            SuspendLayout();
            // 
            // labelName
            // 
            labelName.AutoSize = true;
            labelName.Location = new System.Drawing.Point(12, 15);
            labelName.Name = "labelName";
            labelName.Text = "Caption :";
            // 
            // textBoxName
            // 
            textBoxName.Location = new System.Drawing.Point(140, 12);
            textBoxName.Name = "textBoxName";
            textBoxName.Size = new System.Drawing.Size(150, 20);
            textBoxName.TabIndex = 0;
            // 
            // labelMinutes
            // 
            labelMinutes.AutoSize = true;
            labelMinutes.Location = new System.Drawing.Point(12, 41);
            labelMinutes.Name = "labelMinutes";
            labelMinutes.Text = "Run time (minutes) :";
            // 
            // numericUpDownMinutes
            // 
            numericUpDownMinutes.Location = new System.Drawing.Point(140, 38);
            numericUpDownMinutes.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            numericUpDownMinutes.Name = "numericUpDownMinutes";
            numericUpDownMinutes.Size = new System.Drawing.Size(70, 20);
            numericUpDownMinutes.TabIndex = 1;
            // 
            // checkBoxRestartOnComplete
            // 
            checkBoxRestartOnComplete.AutoSize = true;
            checkBoxRestartOnComplete.Location = new System.Drawing.Point(15, 66);
            checkBoxRestartOnComplete.Name = "checkBoxRestartOnComplete";
            checkBoxRestartOnComplete.TabIndex = 2;
            checkBoxRestartOnComplete.Text = "&Restart when complete";
            // 
            // labelRestartDelay
            // 
            labelRestartDelay.AutoSize = true;
            labelRestartDelay.Location = new System.Drawing.Point(12, 95);
            labelRestartDelay.Name = "labelRestartDelay";
            labelRestartDelay.Text = "Restart delay (seconds) :";
            // 
            // numericUpDownRestartDelay
            // 
            numericUpDownRestartDelay.Location = new System.Drawing.Point(140, 92);
            numericUpDownRestartDelay.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            numericUpDownRestartDelay.Name = "numericUpDownRestartDelay";
            numericUpDownRestartDelay.Size = new System.Drawing.Size(70, 20);
            numericUpDownRestartDelay.TabIndex = 3;
            // 
            // buttonOK
            // 
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(134, 126);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 4;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(215, 126);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 5;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // EditTimeOption
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(302, 161);
            Controls.Add(labelName);
            Controls.Add(textBoxName);
            Controls.Add(labelMinutes);
            Controls.Add(numericUpDownMinutes);
            Controls.Add(checkBoxRestartOnComplete);
            Controls.Add(labelRestartDelay);
            Controls.Add(numericUpDownRestartDelay);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditTimeOption";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Time Option";
            ((System.ComponentModel.ISupportInitialize)(numericUpDownMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownRestartDelay)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private Label labelName;
        private TextBox textBoxName;
        private Label labelMinutes;
        private NumericUpDown numericUpDownMinutes;
        private CheckBox checkBoxRestartOnComplete;
        private Label labelRestartDelay;
        private NumericUpDown numericUpDownRestartDelay;
        private Button buttonOK;
        private Button buttonCancel;
    }
}
