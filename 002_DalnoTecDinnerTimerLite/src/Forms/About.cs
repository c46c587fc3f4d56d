/*
 * A fixed dialog whose two labels show the running application's product name and version once the
 * designer code has built the controls.
 */
using System;
using System.Windows.Forms;

namespace DalnoTec.DinnerTimerLite.Forms
{
	/// <summary>
	/// Shows the product name and version.
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		public About()
		{
			InitializeComponent();
			this.labelProduct.Text = Application.ProductName ;
			this.labelVersion.Text = "Version " + Application.ProductVersion ;
		}

		#region Component Designer generated code
		/// <summary>
		/// OK is both the accept and the cancel button, so Enter and Escape each close the dialog
		/// with DialogResult.OK.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelProduct = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelProduct
			// 
			this.labelProduct.AutoSize = true;
			this.labelProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelProduct.Location = new System.Drawing.Point(12, 12);
			this.labelProduct.Name = "labelProduct";
			// 
			// labelVersion
			// 
			this.labelVersion.AutoSize = true;
			this.labelVersion.Location = new System.Drawing.Point(14, 48);
			this.labelVersion.Name = "labelVersion";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(197, 77);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// About
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(284, 112);
			this.Controls.Add(this.labelProduct);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About Dinner Timer Lite";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.Label labelProduct;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Button buttonOK;
	}
}
