/*
 * Combines a Time display and a Buttons strip around one timer module, with a context menu on the
 * display for switching between time, elapsed and remaining modes. Assigning TimerModule moves the
 * mode, start and stop subscriptions to the new module, passes it to both children, and then
 * refreshes which menu items are enabled. A mode-change event checks at most one of the three
 * items. Start and stop events only recompute the enabled state. Each handler first marshals to
 * the UI thread with a blocking Invoke.
 */
using System;
using System.Drawing ;
using System.Windows.Forms;
using DalnoTec.DinnerTimerLite.EventArguments;

namespace DalnoTec.DinnerTimerLite.Controls
{
	/// <summary>
	/// Summary description for Timer.
	/// </summary>
	public class Timer : System.Windows.Forms.UserControl
	{
		#region Variable Declaration

		/// <summary>
		/// The module shared with time1 and buttons1; the setter keeps all three pointing at the
		/// same instance.
		/// </summary>
		private		TimerModule			m_TimerModule = null ;
		private System.ComponentModel.IContainer components;

        #endregion
	
        #region Constructor & Destructor
		public Timer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
				//First, unwire from the events that we are handling at the moment
				if(m_TimerModule != null)
				{
					m_TimerModule.OnModeChange   -= new TimerModule.OnModeChangedEventHandler(this.m_TimerModule_OnModeChange);
					m_TimerModule.OnTimerStarted -= new System.EventHandler(this.m_TimerModule_OnTimerStarter);
					m_TimerModule.OnTimerStopped -= new System.EventHandler(this.m_TimerModule_OnTimerStopper);
				}

				this.m_TimerModule = value ;

				//Next update the timer module, and rewire the event handlers
				if(this.m_TimerModule != null)
				{
					this.m_TimerModule.OnModeChange     += new TimerModule.OnModeChangedEventHandler(this.m_TimerModule_OnModeChange);
					this.m_TimerModule.OnTimerStarted   += new System.EventHandler(this.m_TimerModule_OnTimerStarter);
					this.m_TimerModule.OnTimerStopped   += new System.EventHandler(this.m_TimerModule_OnTimerStopper);
				}

				//Update Time Control
				this.time1.TimerModule   = this.m_TimerModule ;

				//update buttons component
				this.buttons1.TimerModule   = this.m_TimerModule ;

				// Runs after the field is set so the enabled state reflects the new module's
				// Running flag, or disables the items when the module is null.
				SetUpModeMenu();
			}
		}

		#endregion
	
		#region TimerModule Event Handlers
		private void m_TimerModule_OnModeChange(object sender, ModeChangedEventArgs e)
		{
			if(this.InvokeRequired)
			{
				//Ensure event fires on main thread
				TimerModule.OnModeChangedEventHandler theDelegate = new TimerModule.OnModeChangedEventHandler(this.m_TimerModule_OnModeChange);
				this.Invoke(theDelegate, new object[] { sender, e });
				return;
			}

			// All three checks are cleared first, so switching from Elapsed to Countdown leaves
			// only Remain checked. A mode not listed in the switch leaves none checked.
			this.ramainToolStripMenuItem.Checked = false ;
			this.elapsedToolStripMenuItem1.Checked = false ;
			this.timeToolStripMenuItem1.Checked = false ;
			switch(e.Mode)
			{
				case TimerMode.Countdown:
					this.ramainToolStripMenuItem.Checked = true ;
					break ;
				case TimerMode.Elapsed:
					this.elapsedToolStripMenuItem1.Checked = true ;
					break ;
				case TimerMode.Time:
					this.timeToolStripMenuItem1.Checked = true ;
					break	;
			}
		}		

		private void m_TimerModule_OnTimerStarter(object sender, EventArgs e)
		{
			if(this.InvokeRequired)
			{
				//Ensure event fires on main thread
				System.EventHandler theDelegate = new System.EventHandler(this.m_TimerModule_OnTimerStarter);
				this.Invoke(theDelegate, new object[] { sender, e });
				return;
			}

			SetUpModeMenu();
		}

		private void m_TimerModule_OnTimerStopper(object sender, EventArgs e)
		{
			if(this.InvokeRequired)
			{
				//Ensure event fires on main thread
				System.EventHandler theDelegate = new System.EventHandler(this.m_TimerModule_OnTimerStopper);
				this.Invoke(theDelegate, new object[] { sender, e });
				return;
			}

			SetUpModeMenu();
		}

		#endregion

		/// <summary>
		/// Remain and Elapsed are enabled only while the module runs. The Time item is never
		/// touched here and keeps its designer state.
		/// </summary>
		private void SetUpModeMenu()
		{
			if(this.TimerModule != null)
			{
				this.ramainToolStripMenuItem.Enabled = this.TimerModule.Running ;
				this.elapsedToolStripMenuItem1.Enabled = this.TimerModule.Running ;
			}
			else
			{
				this.ramainToolStripMenuItem.Enabled = false ;
				this.elapsedToolStripMenuItem1.Enabled = false ;
			}
		}

		private void ramainToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Asks the module to switch mode, naming this control as the source; the menu checks
			// change only when OnModeChange arrives, not here.
			this.TimerModule.SetMode(this, TimerMode.Countdown) ;
		}

		private void timeToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			this.TimerModule.SetMode(this, TimerMode.Time) ;
		}

		private void elapsedToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			this.TimerModule.SetMode(this, TimerMode.Elapsed) ;
		}

		#region Component Designer generated code

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// There is no disposed flag here. A second call is still harmless because the setter
			// skips unwiring when the field is already null.
			if( disposing )
			{
				// Unwire from the module, which may outlive this control.
				this.TimerModule = null ;
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Initialize Component
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Timer));
			this.buttons1 = new DalnoTec.DinnerTimerLite.Controls.Buttons();
			this.time1 = new DalnoTec.DinnerTimerLite.Controls.Time();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.modeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.elapsedToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ramainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttons1
			// 
			this.buttons1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttons1.Location = new System.Drawing.Point(0, 173);
			this.buttons1.Name = "buttons1";
			this.buttons1.Size = new System.Drawing.Size(302, 104);
			this.buttons1.TabIndex = 4;
			this.buttons1.TimerModule = null;
			// 
			// time1
			// 
			this.time1.ContextMenuStrip = this.contextMenuStrip1;
			this.time1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.time1.Location = new System.Drawing.Point(0, 0);
			this.time1.Name = "time1";
			this.time1.Size = new System.Drawing.Size(302, 173);
			this.time1.TabIndex = 5;
			this.time1.TimerModule = null;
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
			this.timeToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
			this.timeToolStripMenuItem1.Text = "&Time";
			this.timeToolStripMenuItem1.Click += new System.EventHandler(this.timeToolStripMenuItem1_Click);
			// 
			// elapsedToolStripMenuItem1
			// 
			this.elapsedToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("elapsedToolStripMenuItem1.Image")));
			this.elapsedToolStripMenuItem1.Name = "elapsedToolStripMenuItem1";
			this.elapsedToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
			this.elapsedToolStripMenuItem1.Text = "&Elapsed";
			this.elapsedToolStripMenuItem1.Click += new System.EventHandler(this.elapsedToolStripMenuItem1_Click);
			// 
			// ramainToolStripMenuItem
			// 
			this.ramainToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ramainToolStripMenuItem.Image")));
			this.ramainToolStripMenuItem.Name = "ramainToolStripMenuItem";
			this.ramainToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.ramainToolStripMenuItem.Text = "&Remain";
			this.ramainToolStripMenuItem.Click += new System.EventHandler(this.ramainToolStripMenuItem_Click);
			// 
			// Timer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.time1);
			this.Controls.Add(this.buttons1);
			this.Name = "Timer";
			this.Size = new System.Drawing.Size(302, 277);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem modeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem timeToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem elapsedToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem ramainToolStripMenuItem;
		private Buttons buttons1;
		/// <summary>
		/// Carries contextMenuStrip1, so a right-click on the display opens the Mode menu.
		/// </summary>
		private Time time1;
	}
}
