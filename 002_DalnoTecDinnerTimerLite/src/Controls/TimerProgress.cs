/*
 * Shows a timer module's progress as a bar beneath a TimerDetails control. Assigning TimerModule
 * moves the tick, start and stop subscriptions from the old module to the new one and hands the
 * module to the details control. Starts and stops reset the bar to zero. Each tick recomputes the
 * elapsed share of the run time on the UI thread.
 */
using System;
using System.Windows.Forms;

namespace DalnoTec.DinnerTimerLite.Controls
{
    public partial class TimerProgress : UserControl
    {
        public TimerProgress()
        {
            InitializeComponent();
        }

        #region Variables

        /// <summary>
        /// Set after the first disposing call has tried to detach the module, so later Dispose
        /// calls skip that step.
        /// </summary>
        private bool disposed = false;
        private TimerModule m_TimerModule;

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && !disposed)
            {
                try
                {
                    // Going through the property setter removes all three handlers and clears the
                    // module on the details control, so the module holds no reference back to this
                    // control.
                    this.TimerModule = null;
                }
                catch (Exception ex)
                {
                    // A failure while detaching is only traced, so the components and the base
                    // control are still disposed.
                    System.Diagnostics.Trace.WriteLine(ex.ToString());
                }
                finally
                {
                    disposed = true;
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Properties

        public virtual TimerModule TimerModule
        {
            get { return m_TimerModule; }
            set
            {
                // The handlers come off the old module before the field changes, and assigning
                // null only detaches.
                if (m_TimerModule != null)
                {
                    m_TimerModule.OnTimerTick -= new EventHandler(m_TimerModule_OnTimerTick);
                    m_TimerModule.OnTimerStarted -= new EventHandler(m_TimerModule_OnTimerStarter);
                    m_TimerModule.OnTimerStopped -= new EventHandler(m_TimerModule_OnTimerStopper);
                }
                m_TimerModule = value;
                if (m_TimerModule != null)
                {
                    m_TimerModule.OnTimerTick += new EventHandler(m_TimerModule_OnTimerTick);
                    m_TimerModule.OnTimerStarted += new EventHandler(m_TimerModule_OnTimerStarter);
                    m_TimerModule.OnTimerStopped += new EventHandler(m_TimerModule_OnTimerStopper);
                }
                // The details control always receives the same module as this control, null
                // included.
                this.timerDetails1.TimerModule = m_TimerModule;
            }
        }

        #endregion

        #region Events

        void m_TimerModule_OnTimerStarter(object sender, EventArgs e)
        {
            // Module events may be raised off the UI thread. BeginInvoke queues this same handler
            // on the control's thread and returns without waiting for it to run.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(this.m_TimerModule_OnTimerStarter), new object[] { sender, e });
                return;
            }
            // A start or a stop empties the bar, and later ticks fill it again.
            this.progressBar1.Value = 0;
        }

        void m_TimerModule_OnTimerStopper(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(this.m_TimerModule_OnTimerStopper), new object[] { sender, e });
                return;
            }
            this.progressBar1.Value = 0;
        }

        void m_TimerModule_OnTimerTick(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(this.m_TimerModule_OnTimerTick), new object[] { sender, e });
                return;
            }
            UpdateProgressBar();
        }

        #endregion

        #region Methods

        private void UpdateProgressBar()
        {
            // A tick queued before the module was cleared finds none.
            if (this.TimerModule == null)
            {
                return;
            }
            double totalSeconds = this.TimerModule.RunTime.TotalSeconds;
            TimeSpan difference = DateTime.Now.Subtract(this.TimerModule.StartTime);
            // Gives the percentage of run time that has elapsed. For a 600-second run started 150
            // seconds ago, 150 / 600 * 100 = 25.
            double value = difference.TotalSeconds / totalSeconds * 100;
            // Clamped to the bar's range; a start time in the future yields a negative value.
            if (value > 100)
            {
                value = 100;
            }
            else if (value < 0)
            {
                value = 0;
            }
            // Convert.ToInt32 rounds to the nearest integer, and halves go to the even number, so
            // 24.5 becomes 24. The clamp keeps the value inside the bar's default range of 0 to
            // 100.
            this.progressBar1.Value = Convert.ToInt32(value);
        }

        #endregion

        #region Events

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Requests a full repaint after a resize.
            this.Invalidate();
        }

        #endregion
    }
}
