/*
 * A dialog that reads and writes a timer duration as whole minutes, in a spin box limited to 0 to
 * 9999.
 */
using System;
using System.Windows.Forms;

namespace DalnoTec.DinnerTimerLite.Forms
{
	/// <summary>
	/// Asks for the timer's run time in whole minutes.
	/// </summary>
	public class SetTimer : System.Windows.Forms.Form
	{
		public SetTimer()
		{
			InitializeComponent();
		}

		public TimeSpan TimerDuration
		{
			get
			{
				return TimeSpan.FromMinutes((double)this.numericUpDownMinutes.Value) ;
			}
			set
			{
				// Fractions are dropped, so 90.5 minutes shows as 90; a value outside the spin box
				// range throws ArgumentOutOfRangeException.
				this.numericUpDownMinutes.Value = (decimal)Math.Floor(value.TotalMinutes) ;
			}
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.labelMinutes = new System.Windows.Forms.Label();
			this.numericUpDownMinutes = new System.Windows.Forms.NumericUpDown();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinutes)).BeginInit();
			this.SuspendLayout();
			// 
			// labelMinutes
			// 
			this.labelMinutes.AutoSize = true;
			this.labelMinutes.Location = new System.Drawing.Point(12, 16);
			this.labelMinutes.Name = "labelMinutes";
			this.labelMinutes.Text = "Run time (minutes) :";
			// 
			// numericUpDownMinutes
			// 
			this.numericUpDownMinutes.Location = new System.Drawing.Point(130, 14);
			this.numericUpDownMinutes.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.numericUpDownMinutes.Name = "numericUpDownMinutes";
			this.numericUpDownMinutes.Size = new System.Drawing.Size(70, 20);
			this.numericUpDownMinutes.TabIndex = 0;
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
			// SetTimer
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(214, 86);
			this.Controls.Add(this.labelMinutes);
			this.Controls.Add(this.numericUpDownMinutes);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetTimer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Set Timer Duration";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinutes)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.Label labelMinutes;
		private System.Windows.Forms.NumericUpDown numericUpDownMinutes;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
	}
}
