using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using DalnoTec.DinnerTimerLite.EventArguments;

namespace DalnoTec.DinnerTimerLite.Controls
{
    /// <summary>
    /// Summary description for RunningTimer.
    /// </summary>
    public class RunningTimer : System.Windows.Forms.UserControl
    {
        private const string DEFAULT_FONT_FAMILY = "Microsoft Sans Serif";
        private const int MAX_FONT_SIZE = 1000;
        private const int MINIMUM_FONT_SIZE = 50;
        private const int FONT_STEP_SIZE = 1;

        private string m_TimeText = "99:99:99";
        private Brush m_Brush = Brushes.Black;
        private Color m_BrushColor = Color.Black;
        private Font m_Font = new Font(DEFAULT_FONT_FAMILY, 90);
        private bool m_FontInvalid = true;
        private TimerModule m_TimerModule = null;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public RunningTimer()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Display the current time
            UpdateDisplay();
        }

        #region Events, Properties, and Methods...

        #region Overrides...
        private bool disposed = false;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && !disposed)
            {
                // The finally block marks the control disposed even if releasing the timer or font
                // throws, so cleanup is never retried.
                try
                {
                    // Destroy the handle to the timer.
                    TimerModule = null;

                    // Free the font and brush.
                    if (m_Font != null)
                    {
                        m_Font.Dispose();
                        m_Font = null;
                    }

                    // Free the brush; the stock black brush is not ours to free.
                    if (m_Brush != Brushes.Black)
                    {
                        m_Brush.Dispose();
                    }
                    m_Brush = null;
                }
                finally
                {
                    disposed = true;
                }
            }

            // The designer container is disposed on every disposing call, independent of the flag
            // above.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }

            base.Dispose( disposing );
        }

        #endregion
        
        /// <summary>
        /// Sets the TimerModule the control displays the time for
        /// </summary>
        public virtual TimerModule TimerModule
        {
            get { return m_TimerModule; }
            set
            {
                // Detach from the old module first, so it no longer drives this control and does
                // not keep it alive. A new delegate with the same target and method removes the
                // earlier one.
                if (m_TimerModule != null)
                {
                    m_TimerModule.OnTimerTick -= new EventHandler(m_TimerModule_OnTimerTick);
                    m_TimerModule.OnModeChange -= new TimerModule.OnModeChangedEventHandler(m_TimerModule_OnModeChange);
                }

                m_TimerModule = value;
                if (m_TimerModule != null)
                {
                    m_TimerModule.OnTimerTick += new EventHandler(m_TimerModule_OnTimerTick);
                    m_TimerModule.OnModeChange += new TimerModule.OnModeChangedEventHandler(m_TimerModule_OnModeChange);
                }
            }
        }

        /// <summary>
        /// Sets/Gets the text colour
        /// </summary>
        private Color TextColor
        {
            get { return m_BrushColor; }
            set
            {
                // This setter is called on every update, so only allocate a new brush when the
                // colour actually changes.
                if (value != m_BrushColor)
                {
                    m_BrushColor = value;
                    if (m_Brush != Brushes.Black)
                    {
                        m_Brush.Dispose();
                    }
                    m_Brush = new SolidBrush(m_BrushColor);
                }
            }
        }

        /// <summary>
        /// Sets the text to display
        /// </summary>
        private string TimeText
        {
            get { return m_TimeText;}
            set
            {
                if (m_TimeText != value)
                {
                    // If the text length changes we need to recalculate the font size.
                    if (m_TimeText.Length != value.Length)
                    {
                        m_FontInvalid = true;
                    }

                    m_TimeText = value;

                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Raises the OnPaint event.
        /// </summary>
        /// <param name="e">An PaintEventArgs that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint (e);

            // Refitting is deferred to paint because it needs a Graphics, and resize, text-length
            // or mode changes only set the flag.
            if (m_FontInvalid)
            {
                Font oldFont = m_Font;
                m_Font = FindBestFitFont(e.Graphics);
                oldFont.Dispose();
                m_FontInvalid = false;
            }

            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            SizeF MeasuredText = e.Graphics.MeasureString(m_TimeText, m_Font);
            SizeF MeasuredControl = new SizeF(Width, Height);

            // Determine where to write the string
            float x = (MeasuredControl.Width / 2) - (MeasuredText.Width / 2);
            // Centre the measured text. If the text is larger than the control, x and y become
            // negative and the text is clipped on both sides.
            float y = (MeasuredControl.Height / 2) - (MeasuredText.Height / 2);

            e.Graphics.DrawString(TimeText, m_Font, m_Brush, x, y);
        }
        
        /// <summary>
        /// Raises the <see cref="Control.Resize"/> event.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize (e);

            // Thesize has changed, we need to recaluate the font size.
            m_FontInvalid = true;
            Invalidate();
        }

        #endregion
    
        #region Event Handlers...

        /// <summary>
        /// Updates the time display every OnTimerTick
        /// </summary>
        private void m_TimerModule_OnTimerTick(object sender, System.EventArgs e)
        {
            // Ticks may arrive on another thread, and the control must only be touched on its UI
            // thread. Invoke blocks the caller until UpdateDisplay has run there.
            if (InvokeRequired)
            {
                this.Invoke(new EventHandler(m_TimerModule_OnTimerTick), new object[]{sender,e});
            }
            else
            {
                UpdateDisplay();
            }
        }

        private TimerMode m_Mode;
        private void m_TimerModule_OnModeChange(object sender, ModeChangedEventArgs e)
        {
            m_Mode = e.Mode;
            // A new mode can produce a different text format, so force a refit even if the length
            // happens to match.
            m_FontInvalid = true;
            UpdateDisplay();
        }

        #endregion

        /// <summary>
        /// Updates the display with the current time
        /// </summary>
        private void UpdateDisplay()
        {
            // Display the current time
            switch(m_Mode)
            {
                case TimerMode.Countdown:
                    TimeSpan Diff = TimerModule.CompleteTime.Subtract(DateTime.Now);
                    // Hours excludes whole days, so a span of 25 hours shows as 01:00:00.
                    if (Diff.Hours == 0)
                    {
                        // Display minutes and seconds
                        TimeText = string.Format("{0:00}:{1:00}", 
                            Math.Abs(Diff.Minutes),
                            Math.Abs(Diff.Seconds)
                            );
                    }
                    else
                    {
                        TimeText = string.Format("{0:00}:{1:00}:{2:00}",
                            Math.Abs(Diff.Hours),
                            Math.Abs(Diff.Minutes),
                            Math.Abs(Diff.Seconds)
                            );
                    }
                    break;
                case TimerMode.Elapsed:
                    Diff = DateTime.Now.Subtract(TimerModule.StartTime);
                    if (Diff.Hours == 0)
                    {
                        // Display minutes and seconds
                        TimeText = string.Format("{0:00}:{1:00}", 
                            // To convert to absolute value
                            Math.Abs(Diff.Minutes),
                            Math.Abs(Diff.Seconds)
                            );
                    }
                    else
                    {
                        TimeText = string.Format("{0:00}:{1:00}:{2:00}",
                            // To convert to absolute value
                            Math.Abs(Diff.Hours),
                            Math.Abs(Diff.Minutes),
                            Math.Abs(Diff.Seconds)
                            );
                    }
                    break;
                case TimerMode.Time:
                    // The long time format depends on the current culture, so its length can
                    // differ from the countdown formats.
                    TimeText = DateTime.Now.ToLongTimeString();
                    break;
            }

            TextColor = GetLabelColor();
        }

        /// <summary>
        /// Order matters: overrun takes priority over the warning, and both take priority over
        /// running, paused or stopped. With no module, the text stays black.
        /// </summary>
        private Color GetLabelColor()
        {
            if (TimerModule == null)
            {
                return Color.Black;
            }

            if (TimerModule.IsOverRun())
            {
                return QuickTimer.Settings.ColorSettings.OverRunColor;
            }

            if (TimerModule.IsAlmostComplete())
            {
                return QuickTimer.Settings.ColorSettings.WarningColor;
            }

            // A running timer that is paused falls through to the paused colour.
            if ((TimerModule.Running) && (!TimerModule.Paused))
            {
                return QuickTimer.Settings.ColorSettings.RunningColor;
            }

            if (TimerModule.Paused)
            {
                return QuickTimer.Settings.ColorSettings.PausedColor;
            }

            return QuickTimer.Settings.ColorSettings.StoppedColor;
        }

        private Font FindBestFitFont(Graphics graphics)
        {
            Trace.WriteLine("Resizing font");

            // Start at 1000 points and shrink one point at a time until the text fits, so a large
            // control needs few measurements and a small one needs hundreds. The family and style
            // are read from the current m_Font, so this must run before m_Font is replaced.
            Font Result = new Font(m_Font.FontFamily, MAX_FONT_SIZE, m_Font.Style);
            do
            {
                SizeF MeasuredText = graphics.MeasureString(TimeText, Result);
                // If the text is smalled then we can use this result.
                if ((Size.Height >= MeasuredText.Height) && (Size.Width >= MeasuredText.Width))
                {
                    Trace.WriteLine(string.Format("New font size {0}", Result.Height));
                    return Result;
                }

                // Reduce the font size and try again.
                Font NewResult = Result;
                Result = new Font(NewResult.FontFamily, NewResult.SizeInPoints - FONT_STEP_SIZE, NewResult.Style);
                
                NewResult.Dispose();
            } while (Result.Height >= MINIMUM_FONT_SIZE);

            // At the minimum, the returned font may be larger than the control, and the text will
            // overflow.
            Trace.WriteLine(string.Format("New font size at minimum {0}", Result.Height));
            return Result;
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RunningTimer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "RunningTimer";
            this.Size = new System.Drawing.Size(340, 143);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
