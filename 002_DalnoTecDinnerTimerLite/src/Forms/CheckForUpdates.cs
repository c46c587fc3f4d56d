/*
 * A dialog that, once loaded, runs one version check and reports whether a newer release exists.
 * Load creates a VersionCheck, subscribes to its completion event and starts the check. The
 * completion handler moves to the UI thread and then shows either an error or the comparison
 * against Application.ProductVersion together with the release details. After handling completion
 * it unsubscribes and drops the checker. Dispose unsubscribes in case the dialog closes before the
 * check finishes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using DalnoTec.DinnerTimerLite.Helpers ;
using DalnoTec.DinnerTimerLite.Model ;
using DalnoTec.DinnerTimerLite.EventArguments;

namespace DalnoTec.DinnerTimerLite.Forms
{
	/// <summary>
	/// Summary description for CheckForUpdates.
	/// </summary>
	public class CheckForUpdates : System.Windows.Forms.Form
	{
		#region Variable Declaration

		/// <summary>
		/// Null before Load and again after completion; Dispose tests for null before
		/// unsubscribing.
		/// </summary>
		private     VersionCheck      versionChecker      = null ;
		private     bool              disposed            = false ;
		private     System.ComponentModel.IContainer components;

		#endregion

		#region Constructor & Deconstructor
		/// <summary>
		/// Constructor
		/// </summary>
		public CheckForUpdates()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The placeholder text is replaced by the completion handler, and the download link
			// stays hidden unless a newer version is found.
			this.labelTitle.Text = "Checking Versions..." ;
			this.linkLabelDownload.Visible = false ;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && !disposed )
			{
				try
				{
					if (this.versionChecker != null)
					{
						this.versionChecker.UpdateCheckComplete -= new EventHandler<UpdateCheckCompleteEventArgs>(this.versionChecker_UpdateCheckComplete) ;
					}
				}
				finally
				{
					disposed = true ;
				}
			}
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Event Handlers

		private void CheckForUpdates_Load(object sender, System.EventArgs e)
		{
			versionChecker                                  = new VersionCheck() ;
			versionChecker.UpdateCheckComplete             += new EventHandler<UpdateCheckCompleteEventArgs>(this.versionChecker_UpdateCheckComplete) ;

			versionChecker.CheckVersion() ;
		}

		#endregion

		#region Display Methods

		private void ShowVersionDetails(ApplicationUpdateDetails details)
		{
			// The Version constructor throws if ProductVersion is not in dotted numeric form; the
			// exception reaches the catch in the completion handler.
			Version thisVersion                       = new Version(Application.ProductVersion) ;

			this.textBoxCurrentVersion.Text = thisVersion.ToString() ;

			this.textBoxLatestVersion.Text  = details.Version.ToString() ;

			// Replaces "\n\r" pairs with the platform newline so the multiline box breaks lines;
			// text already using "\r\n" is left unchanged.
			this.textBoxDetails.Text        = details.Comments.Replace("\n\r", Environment.NewLine) ;
		}

		/// <summary>
		/// The exception is not displayed; the user sees only the fixed message, and the title
		/// label switches to the error text.
		/// </summary>
		private  void ShowError(System.Exception exception)
		{
			labelTitle.Text                = "An Error Occured.";
			string message                 = "An error occured whilst checking the application version.  Please try again later." ;
			MessageBox.Show(message, "LazyLoad", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private  bool IsNewer(ApplicationUpdateDetails latestVersion)
		{
			Version thisVersion                       = new Version(Application.ProductVersion) ;

			if(latestVersion.Version.CompareTo(thisVersion) > 0)
			{
				return true ;
			}
			return false ;
		}
		#endregion

		#region VersionChecker Methods & Event Handlers

		private void versionChecker_UpdateCheckComplete(object sender, UpdateCheckCompleteEventArgs e)
		{
			if( this.InvokeRequired )
			{
				// synchronize this thread with the creating thread (UI)
				EventHandler<UpdateCheckCompleteEventArgs> d = new EventHandler<UpdateCheckCompleteEventArgs>(this.versionChecker_UpdateCheckComplete) ;
				// Invoke blocks the checker's thread until this handler has run on the UI thread.
				this.Invoke(d, new object[]{sender, e}) ;
				return ;
			}

			try
			{
				if(e.Error != null)
				{
					this.ShowError(e.Error) ;
					// Returning here still runs the finally block, so the checker is released on
					// the error path too.
					return ;
				}

				ApplicationUpdateDetails latestVersion    = e.Details ;

				if(IsNewer(latestVersion)==true)
				{
					this.labelTitle.Text           = "A Newer Version of LazyLoad is Available.";

					this.linkLabelDownload.Visible = true ;
				}
				else
				{
					this.labelTitle.Text           = "You are running the latest version.";
				}

				this.ShowVersionDetails(latestVersion) ;
			}
			catch(System.Exception excep)
			{
				MessageBox.Show(excep.Message, "Error checking version", MessageBoxButtons.OK, MessageBoxIcon.Error) ;
			}
			finally
			{
				// Detaching and nulling the checker after the single result means Dispose later
				// skips its own unsubscribe.
				this.versionChecker.UpdateCheckComplete -= new EventHandler<UpdateCheckCompleteEventArgs>(this.versionChecker_UpdateCheckComplete) ;
				this.versionChecker = null ;
			}
		}

		private void linkLabelDownload_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("http://www.timer-app.example/Download.aspx") ;
			}
			catch(System.Exception exc)
			{
				// A failure to launch the download page is only traced, and the dialog stays open.
				Trace.WriteLine(exc.ToString()) ;
			}
		}
		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			// buttonClose is also the AcceptButton and CancelButton, so Enter and Escape close the
			// dialog too.
			this.Close() ;
		}
		#endregion
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckForUpdates));
			this.linkLabelDownload = new System.Windows.Forms.LinkLabel();
			this.textBoxDetails = new System.Windows.Forms.TextBox();
			this.textBoxLatestVersion = new System.Windows.Forms.TextBox();
			this.textBoxCurrentVersion = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.labelTitle = new System.Windows.Forms.Label();
			buttonClose = new Button();
			this.SuspendLayout();
			// 
			// linkLabelDownload
			// 
			this.linkLabelDownload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.linkLabelDownload.AutoSize = true;
			this.linkLabelDownload.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkLabelDownload.Location = new System.Drawing.Point(8, 304);
			this.linkLabelDownload.Name = "linkLabelDownload";
			this.linkLabelDownload.Size = new System.Drawing.Size(95, 24);
			this.linkLabelDownload.TabIndex = 2;
			this.linkLabelDownload.TabStop = true;
			this.linkLabelDownload.Text = "Download";
			this.linkLabelDownload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDownload_LinkClicked);
			// 
			// textBoxDetails
			// 
			this.textBoxDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right))));
			this.textBoxDetails.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.textBoxDetails.Enabled = false;
			this.textBoxDetails.ForeColor = System.Drawing.Color.Black;
			this.textBoxDetails.Location = new System.Drawing.Point(12, 133);
			this.textBoxDetails.Multiline = true;
			this.textBoxDetails.Name = "textBoxDetails";
			this.textBoxDetails.ReadOnly = true;
			this.textBoxDetails.Size = new System.Drawing.Size(508, 162);
			this.textBoxDetails.TabIndex = 6;
			// 
			// textBoxLatestVersion
			// 
			this.textBoxLatestVersion.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.textBoxLatestVersion.Enabled = false;
			this.textBoxLatestVersion.ForeColor = System.Drawing.Color.Black;
			this.textBoxLatestVersion.Location = new System.Drawing.Point(100, 86);
			this.textBoxLatestVersion.Name = "textBoxLatestVersion";
			this.textBoxLatestVersion.ReadOnly = true;
			this.textBoxLatestVersion.Size = new System.Drawing.Size(152, 20);
			this.textBoxLatestVersion.TabIndex = 12;
			// 
			// textBoxCurrentVersion
			// 
			this.textBoxCurrentVersion.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.textBoxCurrentVersion.Enabled = false;
			this.textBoxCurrentVersion.ForeColor = System.Drawing.Color.Black;
			this.textBoxCurrentVersion.Location = new System.Drawing.Point(100, 60);
			this.textBoxCurrentVersion.Name = "textBoxCurrentVersion";
			this.textBoxCurrentVersion.ReadOnly = true;
			this.textBoxCurrentVersion.Size = new System.Drawing.Size(152, 20);
			this.textBoxCurrentVersion.TabIndex = 11;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 89);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 13);
			this.label3.TabIndex = 10;
			this.label3.Text = "Latest Version :";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 63);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(85, 13);
			this.label2.TabIndex = 9;
			this.label2.Text = "Current Version :";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(9, 117);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(45, 13);
			this.label4.TabIndex = 13;
			this.label4.Text = "Details :";
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelTitle.Location = new System.Drawing.Point(7, 9);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(476, 25);
			this.labelTitle.TabIndex = 14;
			this.labelTitle.Text = "A Newer Version of DinnerTimer Lite is Available";
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.Location = new System.Drawing.Point(445, 307);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 15;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// CheckForUpdates
			// 
			this.AcceptButton = this.buttonClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(532, 342);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.textBoxLatestVersion);
			this.Controls.Add(this.textBoxCurrentVersion);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.textBoxDetails);
			this.Controls.Add(this.linkLabelDownload);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CheckForUpdates";
			this.Text = "Dinner Timer Lite Update";
			this.Load += new System.EventHandler(this.CheckForUpdates_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.LinkLabel linkLabelDownload;
		private System.Windows.Forms.TextBox textBoxDetails;
		private System.Windows.Forms.TextBox textBoxLatestVersion;
		private System.Windows.Forms.TextBox textBoxCurrentVersion;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Button buttonClose;
	}
}
