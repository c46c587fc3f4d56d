/*
 * A dialog that shows a timer's start time as hours, minutes and seconds. On OK it passes the
 * picked value to the timer module it was built for; Cancel closes it without touching the module.
 */
using System;
using System.Windows.Forms;

namespace DalnoTec.DinnerTimerLite.Forms
{
	/// <summary>
	/// Moves the start time of a timer; OK hands the new time to the timer module.
	/// </summary>
	public class AdjustStartTime : System.Windows.Forms.Form
	{
		private TimerModule m_TimerModule;

		public AdjustStartTime(TimerModule timerModule)
		{
			InitializeComponent();
			m_TimerModule = timerModule;
			// A timer that has never run has no start time to show, so it starts from now.
			this.dateTimePickerStartTime.Value = timerModule.Running ? timerModule.StartTime : DateTime.Now;
		}

		/// <summary>
		/// The button's DialogResult closes the form after this runs. The date part comes from the
		/// picker's first value, since the picker edits only the time.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			m_TimerModule.SetNewStartTime(this, this.dateTimePickerStartTime.Value);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.labelStartTime = new System.Windows.Forms.Label();
			this.dateTimePickerStartTime = new System.Windows.Forms.DateTimePicker();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelStartTime
			// 
			this.labelStartTime.AutoSize = true;
			this.labelStartTime.Location = new System.Drawing.Point(12, 16);
			this.labelStartTime.Name = "labelStartTime";
			this.labelStartTime.Text = "Start time :";
			// 
			// dateTimePickerStartTime
			// 
			this.dateTimePickerStartTime.CustomFormat = "HH:mm:ss";
			this.dateTimePickerStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerStartTime.Location = new System.Drawing.Point(100, 12);
			this.dateTimePickerStartTime.Name = "dateTimePickerStartTime";
			this.dateTimePickerStartTime.ShowUpDown = true;
			this.dateTimePickerStartTime.Size = new System.Drawing.Size(100, 20);
			this.dateTimePickerStartTime.TabIndex = 0;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(44, 50);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(125, 50);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// AdjustStartTime
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(214, 86);
			this.Controls.Add(this.labelStartTime);
			this.Controls.Add(this.dateTimePickerStartTime);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AdjustStartTime";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Adjust Start Time";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.Label labelStartTime;
		private System.Windows.Forms.DateTimePicker dateTimePickerStartTime;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
	}
}
