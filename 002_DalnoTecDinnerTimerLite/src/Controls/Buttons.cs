/*
 * Shows Start and Stop buttons that drive a TimerModule and follow its state. Assigning
 * TimerModule subscribes to the module's started and stopped events and drops the subscriptions to
 * any previous module. Each event marshals itself onto the control's thread and then refreshes
 * which button is enabled. Dispose sets the module to null, so a disposed control no longer
 * receives the module's events.
 */
using System;
using System.Windows.Forms;

namespace DalnoTec.DinnerTimerLite.Controls
{
	/// <summary>
	/// The Start and Stop buttons under the time display.
	/// </summary>
	public class Buttons : System.Windows.Forms.UserControl
	{
		#region Variable Declaration

		private		TimerModule			m_TimerModule = null ;
		/// <summary>
		/// Ensures the unhooking in Dispose runs at most once.
		/// </summary>
		private		bool				disposed = false ;
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructor & Destructor

		public Buttons()
		{
			InitializeComponent();
			UpdateButtons();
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
					// Unhooks this control from the module's events.
					this.TimerModule = null ;
				}
				finally
				{
					// Set in finally, so even an exception while unhooking leaves the control
					// marked as disposed.
					disposed = true ;
				}
			}
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Public Properties

		public virtual TimerModule TimerModule
		{
			get
			{
				return this.m_TimerModule ;
			}
			set
			{
				if(m_TimerModule != null)
				{
					// A new delegate with the same target and method compares equal, so this
					// removes the handler added earlier.
					m_TimerModule.OnTimerStarted -= new System.EventHandler(this.m_TimerModule_OnTimerStarter);
					m_TimerModule.OnTimerStopped -= new System.EventHandler(this.m_TimerModule_OnTimerStopper);
				}

				this.m_TimerModule = value ;

				if(this.m_TimerModule != null)
				{
					this.m_TimerModule.OnTimerStarted += new System.EventHandler(this.m_TimerModule_OnTimerStarter);
					this.m_TimerModule.OnTimerStopped += new System.EventHandler(this.m_TimerModule_OnTimerStopper);
				}

				// Refreshes immediately, so the buttons match the new module, or both are disabled
				// when the module is null.
				UpdateButtons();
			}
		}

		#endregion

		#region TimerModule Event Handlers

		private void m_TimerModule_OnTimerStarter(object sender, EventArgs e)
		{
			if(this.InvokeRequired)
			{
				//Ensure event fires on main thread
				this.BeginInvoke(new System.EventHandler(this.m_TimerModule_OnTimerStarter), new object[] { sender, e });
				return;
			}
			UpdateButtons();
		}

		private void m_TimerModule_OnTimerStopper(object sender, EventArgs e)
		{
			if(this.InvokeRequired)
			{
				//Ensure event fires on main thread
				this.BeginInvoke(new System.EventHandler(this.m_TimerModule_OnTimerStopper), new object[] { sender, e });
				return;
			}
			UpdateButtons();
		}

		#endregion

		/// <summary>
		/// Start is enabled only while the timer is stopped, Stop only while it runs.
		/// </summary>
		private void UpdateButtons()
		{
			// For example, with no module both buttons are disabled. A running module enables only
			// Stop, and a stopped one enables only Start.
			bool running = (this.TimerModule != null) && this.TimerModule.Running ;
			this.buttonStart.Enabled = (this.TimerModule != null) && !running ;
			this.buttonStop.Enabled = running ;
		}

		private void buttonStart_Click(object sender, EventArgs e)
		{
			// UpdateButtons enables Start only when a module is set, so TimerModule is not null
			// here.
			this.TimerModule.Start(this) ;
		}

		private void buttonStop_Click(object sender, EventArgs e)
		{
			// Stop is enabled only while a set module is running.
			this.TimerModule.Stop(this) ;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonStart = new System.Windows.Forms.Button();
			this.buttonStop = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonStart
			// 
			this.buttonStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.buttonStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonStart.Location = new System.Drawing.Point(6, 6);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Size = new System.Drawing.Size(140, 92);
			this.buttonStart.TabIndex = 0;
			this.buttonStart.Text = "&Start";
			this.buttonStart.UseVisualStyleBackColor = true;
			this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
			// 
			// buttonStop
			// 
			this.buttonStop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.buttonStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonStop.Location = new System.Drawing.Point(156, 6);
			this.buttonStop.Name = "buttonStop";
			this.buttonStop.Size = new System.Drawing.Size(140, 92);
			this.buttonStop.TabIndex = 1;
			this.buttonStop.Text = "S&top";
			this.buttonStop.UseVisualStyleBackColor = true;
			this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
			// 
			// Buttons
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonStart);
			this.Controls.Add(this.buttonStop);
			this.Name = "Buttons";
			this.Size = new System.Drawing.Size(302, 104);
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Button buttonStart;
		private System.Windows.Forms.Button buttonStop;
	}
}
