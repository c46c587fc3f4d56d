/*
 * Shows a timer module's title above a running-time display and a progress bar below it, all
 * docked inside one user control. Assigning TimerModule moves the tick, start, stop and
 * title-change subscriptions from the old module to the new one and hands the new module to both
 * child controls. Every handler first checks InvokeRequired and, if so, re-dispatches itself to
 * the UI thread before touching any control. The progress bar is visible only while the module
 * runs, and the title label only while the title is non-empty. Dispose clears the module so that
 * it no longer holds delegates into this control.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTec.DinnerTimerLite.Controls
{
    /// <summary>
    /// Summary description for Time.
    /// </summary>
    public class Time : System.Windows.Forms.UserControl
    {
        #region Variable Declaration

        /// <summary>
        /// Makes the module-clearing part of Dispose run only once, even if Dispose(true) is called
        /// again.
        /// </summary>
        private   bool            disposed      = false;
        private   System.ComponentModel.IContainer components;
        /// <summary>
        /// Backing field for TimerModule; null means no module is attached and no handlers are
        /// wired.
        /// </summary>
        private   TimerModule     m_TimerModule = null;

        #endregion

        #region Constructor & Destructor

        public Time()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The progress bar stays hidden until a running module is assigned or the module
            // reports a start. OnTimerStarted shows it and OnTimerStopped hides it again.
            this.timerProgress1.Visible = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Clearing TimerModule on the first disposing call unwires all four handlers. An
            // exception is only traced, and the finally block sets the flag so a failed attempt is
            // not repeated.
            if( disposing && !disposed )
            {
                try
                {
                    this.TimerModule = null ;
                }
                catch(Exception exc)
                {
                    Trace.WriteLine(exc.ToString());
                }
                finally
                {
                    disposed = true ;
                }
            }
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Properties

        /// <summary>
        /// Reassigning the module that is already set is harmless: each handler is removed once and
        /// added once, so it ends up with exactly one subscription per event.
        /// </summary>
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
                    // Removing with a freshly built delegate works because delegates compare equal
                    // when target and method match.
                    m_TimerModule.OnTimerTick     -= new System.EventHandler(this.m_TimerModule_OnTimerTick);
                    m_TimerModule.OnTimerStarted  -= new System.EventHandler(this.m_TimerModule_OnTimerStarted);
                    m_TimerModule.OnTimerStopped  -= new System.EventHandler(this.m_TimerModule_OnTimerStopped);
                    m_TimerModule.OnTitleChanged  -= new System.EventHandler(this.m_TimerModule_OnTitleChanged);
                }

                this.m_TimerModule = value ;

                //Next update the timer module, and rewire the event handlers
                if(this.m_TimerModule != null)
                {
                    this.m_TimerModule.OnTimerTick     += new System.EventHandler(this.m_TimerModule_OnTimerTick);
                    this.m_TimerModule.OnTimerStarted  += new System.EventHandler(this.m_TimerModule_OnTimerStarted);
                    this.m_TimerModule.OnTimerStopped  += new System.EventHandler(this.m_TimerModule_OnTimerStopped);
                    this.m_TimerModule.OnTitleChanged  += new System.EventHandler(this.m_TimerModule_OnTitleChanged);
                }

                //Update progress bar component
                this.timerProgress1.TimerModule   = this.m_TimerModule ;

                //Update Running Timer Component
                this.runningTimer1.TimerModule   = this.m_TimerModule ;

                // A module assigned while running or with a title shows them at once; no start or
                // title event follows.
                this.timerProgress1.Visible = (this.m_TimerModule != null) && this.m_TimerModule.Running ;
                if(this.m_TimerModule != null)
                {
                    // Calling the handler directly syncs the label without waiting for an event.
                    // It must come after the field assignment because it reads TimerModule, and it
                    // is skipped for null because it dereferences Title.
                    this.m_TimerModule_OnTitleChanged(this, EventArgs.Empty);
                }
            }
        }

        #endregion

        #region TimerModule Event Handlers

        private void m_TimerModule_OnTimerTick(object sender, System.EventArgs e)
        {
            // BeginInvoke queues the call and returns at once, so the module's thread is not held
            // up. The queued call re-enters here, finds InvokeRequired false, and falls through to
            // the update.
            if(this.InvokeRequired)
            {
                //Ensure event fires on main thread
                System.EventHandler theDelegate = new EventHandler(this.m_TimerModule_OnTimerTick);
                this.BeginInvoke(theDelegate, new object[] { sender, e });
                return;
            }
            UpdateDisplay();
        }

        private void m_TimerModule_OnTimerStarted(object sender, System.EventArgs e)
        {
            if(this.InvokeRequired)
            {
                //Ensure event fires on main thread
                System.EventHandler theDelegate = new EventHandler(this.m_TimerModule_OnTimerStarted);
                this.BeginInvoke(theDelegate, new object[] { sender, e });
                return;
            }
            this.timerProgress1.Visible = true ;
        }

        private void m_TimerModule_OnTimerStopped(object sender, System.EventArgs e)
        {
            if(this.InvokeRequired)
            {
                //Ensure event fires on main thread
                System.EventHandler theDelegate = new System.EventHandler(this.m_TimerModule_OnTimerStopped);
                this.BeginInvoke(theDelegate, new object[] { sender, e });
                return;
            }
            // Hides the progress bar; the label and running display are left as they are.
            this.timerProgress1.Visible = false ;
        }

        private void m_TimerModule_OnTitleChanged(object sender, System.EventArgs e)
        {
            if(this.InvokeRequired)
            {
                //Ensure event fires on main thread
                System.EventHandler theDelegate = new System.EventHandler(this.m_TimerModule_OnTitleChanged);
                // Unlike the start, stop and tick handlers, this uses Invoke, which blocks the
                // raising thread until the label has been updated.
                this.Invoke(theDelegate, new object[] { sender, e });
                return;
            }
            // An empty title hides the label instead of leaving an empty strip docked at the top;
            // the old text stays on the hidden label.
            if(this.TimerModule.Title.Length > 0)
            {
                this.labelTitle.Text    = this.TimerModule.Title ;
                this.labelTitle.Visible = true ;
            }
            else
            {
                this.labelTitle.Visible = false ;
            }
        }

        #endregion

        #region Update Time Display
        private void UpdateDisplay()
        {
            // Only the text is refreshed on a tick. Visibility is decided solely by
            // OnTitleChanged. A tick queued before the module was cleared finds none.
            if(this.TimerModule != null)
            {
                this.labelTitle.Text = this.TimerModule.Title ;
            }
        }
        #endregion

        #region Form Event Handlers

        private void labelTitle_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                // The label is passed as the sender. Any exception is shown to the user instead of
                // escaping the double-click event.
                QuickTimer.ShowGetTimerTitle(sender);
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Dinner Timer Lite - Set title") ;
            }
        }

        #endregion

        #region Component Designer generated code

        #region InitializeComponent
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.runningTimer1 = new DalnoTec.DinnerTimerLite.Controls.RunningTimer();
            this.timerProgress1 = new DalnoTec.DinnerTimerLite.Controls.TimerProgress();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(744, 21);
            this.labelTitle.TabIndex = 5;
            this.labelTitle.Text = "label1";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.Visible = false;
            this.labelTitle.DoubleClick += new System.EventHandler(this.labelTitle_DoubleClick);
            // 
            // runningTimer1
            // 
            this.runningTimer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.runningTimer1.Location = new System.Drawing.Point(0, 21);
            this.runningTimer1.Name = "runningTimer1";
            this.runningTimer1.Size = new System.Drawing.Size(744, 398);
            this.runningTimer1.TabIndex = 6;
            this.runningTimer1.TimerModule = null;
            // 
            // timerProgress1
            // 
            this.timerProgress1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.timerProgress1.Location = new System.Drawing.Point(0, 419);
            this.timerProgress1.Name = "timerProgress1";
            this.timerProgress1.Size = new System.Drawing.Size(744, 66);
            this.timerProgress1.TabIndex = 4;
            this.timerProgress1.TimerModule = null;
            // 
            // Time
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.runningTimer1);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.timerProgress1);
            this.Name = "Time";
            this.Size = new System.Drawing.Size(744, 485);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        private System.Windows.Forms.Label labelTitle;
        /// <summary>
        /// Docked at the bottom; only the start and stop handlers and the module setter change its
        /// visibility.
        /// </summary>
        private TimerProgress timerProgress1;
        private RunningTimer runningTimer1;
    }
}
