using System;
using System.Timers;
using DalnoTec.DinnerTimer.Plugins;
using DalnoTec.DinnerTimerLite.EventArguments;
using DalnoTec.DinnerTimerLite.Notifiers;
using System.Diagnostics;
using System.Threading;
using DalnoTec.DinnerTimerLite.Helpers;
using DalnoTec.DinnerTimerLite.Settings;

namespace DalnoTec.DinnerTimerLite
{
    /// <summary>
    /// Timer that can notify notifiers.
    /// </summary>
    public class TimerModule : ITimer, IDisposable
    {
        /// <summary>
        /// Handler for mode changed event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">" <see cref="ModeChangedEventArgs"/> args.</param>
        public delegate void OnModeChangedEventHandler(object sender, ModeChangedEventArgs e);

        /// <summary>
        /// Mode changed event.
        /// </summary>
        public event OnModeChangedEventHandler OnModeChange;

        /// <summary>
        /// Timer started event.
        /// </summary>
        public event EventHandler OnTimerStarted;

        /// <summary>
        /// Timer stopped event.
        /// </summary>
        public event EventHandler OnTimerStopped;

        /// <summary>
        /// Timer ticked event.
        /// </summary>
        public event EventHandler OnTimerTick;

        /// <summary>
        /// Time reached event.
        /// </summary>
        public event EventHandler OnTimeReached;

        /// <summary>
        /// Run time changed.
        /// </summary>
        public event EventHandler OnRunTimeChanged;

        /// <summary>
        /// Start time changed.
        /// </summary>
        public event EventHandler OnStartTimeChanged;

        /// <summary>
        /// Event for when the <see cref="Title"/> changes.
        /// </summary>
        public event EventHandler OnTitleChanged;

        private bool m_Running = false;
        private bool m_Paused = false;
        private System.Timers.Timer m_Timer;
        private TimerMode m_TimerMode = TimerMode.Time;
        private string m_Title = String.Empty;
        private bool m_SkipTick = false;
        private bool m_NotifyTicksEnabled = false;
        private bool m_CompleteNotified = false;
        private bool m_AlmostCompleteNotified = false;
        private bool m_OverEndpoint1Notified = false;
        private bool m_OverEndpoint2Notified = false;
        private bool m_AllNotifiersStopped = false;
        private DateTime m_StartTime = DateTime.MinValue;
        private TimeSpan m_OverEndpoint1Time = new TimeSpan(0, 0, 20);
        private TimeSpan m_OverEndpoint2Time = new TimeSpan(0, 0, 40);
        private TimeSpan m_StopAllNotifiersAt = new TimeSpan(0, 1, 0);
        private TimeSpan m_RunTime = new TimeSpan(0, 1, 12);
        private TimeSpan m_EndPointCloseTime = new TimeSpan(0, 0, 30);
        private TimeOption m_TimeOption = null;


        private NotifyNotifiers m_NotifyNotifiers;
        private NotifierCollection m_Notifiers;

        /// <summary>
        /// Initializes a new instance of the <see cref="TimerModule"/> class.
        /// </summary>
        /// <param name="notifiers">A collection of <see cref="Notifiers.INotifier"/> objects.</param>
        /// <param name="title">Title of the timer.</param>
        public TimerModule(NotifierCollection notifiers,
            string title)
        {
            m_Notifiers = notifiers;
			
            // System.Timers.Timer without a SynchronizingObject raises Elapsed on thread-pool
            // threads, so every event and notification that comes from a tick arrives off the UI
            // thread.
            m_Timer = new System.Timers.Timer();
            // Ticks begin at construction and continue while stopped. A stopped timer still raises
            // OnTimerTick and, with tick notifications on, sends TimerDesiredTick.
            m_Timer.Enabled = true;
            m_Timer.Interval = 1000;
            m_Timer.AutoReset = true;
            m_Timer.Elapsed += new ElapsedEventHandler(m_Timer_Elapsed);

            m_Title = title;
        }

        #region IDisposable Members

        bool disposed;

        /// <summary>
        /// Release resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>Releases resources.</summary>
        private void Dispose(bool disposing)
        {
            if (disposing && !disposed)
            {
                try
                {
                    if (m_Timer != null)
                    {
                        // Detached before the timer is disabled and disposed; a tick already
                        // running may still finish.
                        m_Timer.Elapsed -= new ElapsedEventHandler(m_Timer_Elapsed);
                        m_Timer.Enabled = false;
                        m_Timer.Dispose();
                        m_Timer = null;
                    }
                }
                finally
                {
                    // Set in finally so that a second Dispose call does nothing, even if releasing
                    // the timer threw.
                    disposed = true;
                }
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// Raise the <see cref="OnTimerStarted"/> event.
        /// </summary>
        /// <param name="sender">Object sending the event.</param>
        /// <param name="e">" <see cref="EventArgs"/> args.</param>
        protected void RaiseOnTimerStarted(object sender, EventArgs e)
        {
            EventHandler handler = OnTimerStarted;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// Raise the <see cref="OnTimerStopped"/> event.
        /// </summary>
        /// <param name="sender">Object sending the event.</param>
        /// <param name="e">" <see cref="EventArgs"/> args.</param>
        protected void RaiseOnTimerStopper(object sender, EventArgs e)
        {
            EventHandler handler = OnTimerStopped;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// Raise the <see cref="OnTimerTick"/> event.
        /// </summary>
        /// <param name="sender">Object sending the event.</param>
        /// <param name="e">" <see cref="EventArgs"/> args.</param>
        protected void RaiseOnTimerTick(object sender, EventArgs e)
        {
            EventHandler handler = OnTimerTick;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// Raise the <see cref="OnModeChange"/> event.
        /// </summary>
        /// <param name="sender">Object sending the event.</param>
        /// <param name="e">" <see cref="ModeChangedEventArgs"/> args.</param>
        protected void RaiseOnModeChange(object sender, ModeChangedEventArgs e)
        {
            OnModeChangedEventHandler handler = OnModeChange;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// Raise the <see cref="OnTimeReached"/> event.
        /// </summary>
        /// <param name="sender">Object sending the event.</param>
        /// <param name="e">" <see cref="EventArgs"/> args.</param>
        protected void RaiseOnTimeReached(object sender, EventArgs e)
        {
            EventHandler handler = OnTimeReached;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// Raise the <see cref="OnRunTimeChanged"/> event.
        /// </summary>
        /// <param name="sender">Object sending the event.</param>
        /// <param name="e">" <see cref="EventArgs"/> args.</param>
        protected void RaiseOnRunTimeChanged(object sender, EventArgs e)
        {
            EventHandler handler = OnRunTimeChanged;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// Raise the <see cref="OnStartTimeChanged"/> event.
        /// </summary>
        /// <param name="sender">Object sending the event.</param>
        /// <param name="e">" <see cref="EventArgs"/> args.</param>
        protected void RaiseOnStartTimeChanged(object sender, EventArgs e)
        {
            EventHandler handler = OnStartTimeChanged;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// Raise the <see cref="OnTitleChanged"/> event.
        /// </summary>
        /// <param name="sender">Object sending the event.</param>
        /// <param name="e">" <see cref="EventArgs"/> args.</param>
        protected void RaiseOnTitleChanged(object sender, EventArgs e)
        {
            EventHandler handler = OnTitleChanged;
            if (handler != null)
                handler(sender, e);
        }
        #endregion

        /// <summary>
        /// Is the timer running?
        /// </summary>
        public virtual bool Running
        {
            get { return m_Running; }
        }

        /// <summary>
        /// Is the timer paused?
        /// </summary>
        public virtual bool Paused
        {
            get { return m_Paused; }
        }

        /// <summary>
        /// Current Start time.
        /// </summary>
        public virtual DateTime StartTime
        {
            get { return m_StartTime; }
        }

        /// <summary>
        /// Get the run time.
        /// </summary>
        public virtual TimeSpan RunTime
        {
            get { return m_RunTime; }
        }

        /// <summary>
        /// Get the expected complete time.
        /// </summary>
        public virtual DateTime CompleteTime
        {
            // Before the first start, StartTime is DateTime.MinValue, so this returns MinValue
            // plus the run time.
            get { return m_StartTime.Add(m_RunTime); }
        }

        /// <summary>
        /// Get the current <see cref="TimerMode"/>.
        /// </summary>
        public virtual TimerMode TimerMode
        {
            get { return m_TimerMode; }
        }

        /// <summary>
        /// Title of the timer.
        /// </summary>
        public virtual string Title
        {
            get { return m_Title; }
            set
            {
                // The event is raised only on an actual change; assigning the same string does
                // nothing.
                if (m_Title != value)
                {
                    m_Title = value;
                    RaiseOnTitleChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Run time option details.
        /// </summary>
        public virtual TimeOption TimeOption
        {
            get { return m_TimeOption; }
        }

        /// <summary>
        /// Set the mode of the <see cref="ITimer"/>.
        /// </summary>
        /// <param name="sender">Object sending the event.</param>
        /// <param name="mode"></param>
        public virtual void SetMode(object sender, TimerMode mode)
        {
            // While stopped, only Time mode is accepted. Other modes are dropped without raising
            // OnModeChange, which is why Start sets running before switching to Countdown.
            if (!m_Running && mode != TimerMode.Time)
                return;

            m_TimerMode = mode;
            RaiseOnModeChange(sender, new ModeChangedEventArgs(mode));
        }

        /// <summary>
        /// Set the run time.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="runTime"></param>
        public virtual void SetRunTime(object sender, TimeOption runTime)
        {
            // A null option throws here before anything is changed.
            if (runTime == null)
                throw new NullReferenceException("Run time required.");

            // Written to the field directly, so OnTitleChanged is not raised for this change.
            m_Title = runTime.Name;
            // Only whole minutes are used. For example, Minutes = 5 gives 00:05:00 and replaces
            // the default of 1 min 12 s.
            m_RunTime = new TimeSpan(0, runTime.Minutes, 0);
            m_TimeOption = runTime;
            RaiseOnRunTimeChanged(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Set a new start time.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="newStartTime"></param>
        public virtual void SetNewStartTime(object sender, DateTime newStartTime)
        {
            SetStartTime(newStartTime);
        }

        /// <summary>
        /// Start the timer.
        /// </summary>
        /// <param name="sender">Object sending the event.</param> 
        public virtual void Start(object sender)
        {
            // Clears the tick guard so the next Elapsed callback is not skipped.
            m_SkipTick = false;
            // Must come before SetMode, because SetMode ignores Countdown while not running.
            SetRunning(true);
            SetMode(sender, TimerMode.Countdown);
        }

        /// <summary>
        /// Stop the timer.
        /// </summary>
        /// <param name="sender">Object sending the event.</param>
        public virtual void Stop(object sender)
        {
            SetRunning(false);
            SetMode(sender, TimerMode.Time);
        }

        /// <summary>
        /// Pauses the timer.
        /// </summary>
        /// <param name="sender">Object sending the event.</param>
        public virtual void Pause(object sender)
        {
            m_Paused = true;
            throw new NotImplementedException("Pause not supported");
        }


        /// <summary>
        /// Resume the paused timer.
        /// </summary>
        /// <param name="sender">Object sending the event.</param>
        public virtual void Resume(object sender)
        {
            m_Paused = false;
            throw new NotImplementedException("Resume not supported");
        }

        /// <summary>
        /// Is the timer almost at complete time.
        /// </summary>
        /// <returns></returns>
        public virtual bool IsAlmostComplete()
        {
            bool almost = false;
            if (m_Running)
            {
                DateTime t = m_StartTime.Add(m_RunTime);
                // Both bounds are strict. With the default 30 s window and a 72 s run, this is
                // true from just after 42 s until just before 72 s.
                if (DateTime.Now > t.Subtract(m_EndPointCloseTime)
                    && DateTime.Now < t)
                {
                    almost = true;
                }
            }
            return almost;
        }

        /// <summary>
        /// Has the timer complete time passed.
        /// </summary>
        /// <returns></returns>
        public virtual bool IsOverRun()
        {
            if (m_Running)
            {
                DateTime t = m_StartTime.Add(m_RunTime);
                // Stays true for as long as the module runs past its complete time, including
                // after the complete notification.
                if (DateTime.Now > t)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Update settings from the user settings.
        /// </summary>
        /// <param name="settings"></param>
        public virtual void UpdateSettings(UserSettings settings)
        {
            // The settings hold tick counts in 100 ns units; 300,000,000 ticks is 30 seconds. New
            // values apply from the next CheckTime call, and flags already set for this run stay
            // set.
            this.m_EndPointCloseTime = TimeSpan.FromTicks(settings.EndPointCloseWarningTime);
            this.m_OverEndpoint1Time = TimeSpan.FromTicks(settings.OverEndPointFirstWarningTime);
            this.m_OverEndpoint2Time = TimeSpan.FromTicks(settings.OverEndPointSecondWarningTime);
            this.m_StopAllNotifiersAt = TimeSpan.FromTicks(settings.StopAllNotifiersAfterEndpoint);
        }

        #region Protected Methods

        private void SetStartTime(DateTime startTime)
        {
            m_StartTime = startTime;
            RaiseOnStartTimeChanged(this, EventArgs.Empty);
        }

        
        /// <summary>
        /// Set running state.
        /// </summary>
        /// <param name="state"></param>
        private void SetRunning(bool state)
        {
            // The flag is set before any event fires, so handlers reading Running see the new
            // state.
            m_Running = state;
            if (state)
            {
                // The start time is taken before the started event, so handlers see the new
                // StartTime and CompleteTime.
                SetStartTime(DateTime.Now);
                QuickTimer.SetOpacity(null, QuickTimer.Settings.OpacityScheme.RunningLevel);
                // Clearing the once-per-run flags lets every stage notify again for this run; a
                // restart relies on this.
                m_AlmostCompleteNotified = false;
                m_CompleteNotified = false;
                m_OverEndpoint1Notified = false;
                m_OverEndpoint2Notified = false;
                m_AllNotifiersStopped = false;
                RaiseOnTimerStarted(null, EventArgs.Empty);
                this.NotifyNotifiers(NotifyType.TimerStarted);
            }
            else
            {
                // On stop, the start time and stage flags are left as they were.
                RaiseOnTimerStopper(null, EventArgs.Empty);
                QuickTimer.SetOpacity(null, QuickTimer.Settings.OpacityScheme.StoppedLevel); 
                this.NotifyNotifiers(NotifyType.TimerStopped);
            }
        }

        /// <summary>
        /// Perform a timer tick.
        /// </summary>
        private void TimerTick()
        {
            bool ticking = false;
            try
            {
                // Elapsed can fire again on another thread while a tick is still running, for
                // example during the restart delay. This flag drops those overlapping ticks
                // instead of queueing them.
                if (!m_SkipTick)
                {
                    m_SkipTick = true;
                    ticking = true;

                    RaiseOnTimerTick(null, EventArgs.Empty);
                    if (m_NotifyTicksEnabled)
                    {
                        if (m_Running)
                        {
                            NotifyNotifiers(NotifyType.TimerTick);
                        }
                        else
                        {
                            NotifyNotifiers(NotifyType.TimerDesiredTick);
                        }
                    }

                    CheckTime();
                }
            }
            finally
            {
                // Cleared in finally so that an exception from a handler or notifier does not
                // block every later tick; only by the tick that set it, not by a skipped one.
                if (ticking)
                    m_SkipTick = false;
            }

        }

        /// <summary>
        /// Check the current time and take further action.
        /// </summary>
        protected virtual void CheckTime()
        {
            if (m_Running)
            {
                // With the defaults (1 min 12 s run, 30 s close window, over-run at 20 s and 40 s,
                // stop-all at 1 min), the stages fire about 42 s, 72 s, 92 s, 112 s and 132 s
                // after start.
                DateTime alarmTime = m_StartTime.Add(m_RunTime);

                // Each stage has its own flag, so it notifies at most once per run even though
                // this check runs every second.
                if (DateTime.Now > alarmTime.Subtract(m_EndPointCloseTime))
                {
                    if (!m_AlmostCompleteNotified)
                    {
                        m_AlmostCompleteNotified = true;
                        NotifyNotifiers(NotifyType.TimerAlmostComplete);
                        QuickTimer.SetOpacity(this, QuickTimer.Settings.OpacityScheme.NearTimeLevel); 
                    }
                }

                if (DateTime.Now > alarmTime)
                {
                    if (!m_CompleteNotified)
                    {
                        m_CompleteNotified = true;
                        NotifyNotifiers(NotifyType.TimerComplete);

                        QuickTimer.SetOpacity(this, QuickTimer.Settings.OpacityScheme.TimerCompleteLevel); 

                        if (TimeOption != null && TimeOption.RestartOnComplete)
                        {
                            // Restart sleeps on this tick's thread, then stops and starts again,
                            // which resets the start time and all stage flags.
                            Restart();
                        }
                    }

                    // After a restart m_CompleteNotified is false again, so the over-run stages
                    // are skipped for the old time still held in alarmTime.
                    if (DateTime.Now > alarmTime && m_CompleteNotified)
                    {
                        if (DateTime.Now > alarmTime.Add(m_OverEndpoint1Time))
                        {
                            if (!m_OverEndpoint1Notified)
                            {
                                m_OverEndpoint1Notified = true;
                                NotifyNotifiers(NotifyType.TimerOverRun1);
                                QuickTimer.SetOpacity(this, QuickTimer.Settings.OpacityScheme.OverDoneLevel); 
                            }
                        }

                        if (DateTime.Now > alarmTime.Add(m_OverEndpoint2Time))
                        {
                            if (!m_OverEndpoint2Notified)
                            {
                                m_OverEndpoint2Notified = true;
                                NotifyNotifiers(NotifyType.TimerOverRun2);
                            }
                        }
                    }
                }

                //----------------------------------
                // All normal and reminder notifiers
                // will be disabled after the stop time
                //----------------------------------
                if (DateTime.Now > alarmTime.Add(m_StopAllNotifiersAt))
                {
                    if (!m_AllNotifiersStopped)
                    {
                        m_AllNotifiersStopped = true;
                        NotifyNotifiers(NotifyType.StopAllTimers);
                    }
                }
            }
        }

        /// <summary>
        /// Restart the timer running again.
        /// </summary>
        protected virtual void Restart()
        {
            Trace.WriteLine("Auto Restart Timer Module.");
            // RestartDelay is in seconds. For example, 5 gives a 5,000 ms pause on the timer's
            // thread, and the guard in TimerTick skips ticks during that pause.
            Thread.Sleep(TimeOption.RestartDelay * 1000);
            // Stopping first sends TimerStopped and sets the stopped opacity before the fresh
            // start.
            this.SetRunning(false);
            this.SetRunning(true);
        }

        /// <summary>
        /// Notify enabled notifiers of a timer event.
        /// </summary>
        /// <param name="notifyType"></param>
        protected virtual void NotifyNotifiers(NotifyType notifyType)
        {
            // Created on first use from the notifier collection given to the constructor.
            if (m_NotifyNotifiers == null)
                m_NotifyNotifiers = new NotifyNotifiers(m_Notifiers);
            m_NotifyNotifiers.DoNotify(this, notifyType);
        }

        #endregion

        private void m_Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            TimerTick();
        }
    }
}
