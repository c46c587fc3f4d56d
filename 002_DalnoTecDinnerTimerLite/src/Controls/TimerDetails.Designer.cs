namespace DalnoTec.DinnerTimerLite.Controls
{
    partial class TimerDetails : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.lblCompleteTime = new System.Windows.Forms.Label();
			this.lblStartTime = new System.Windows.Forms.Label();
			this.lblDuration = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblCompleteTime
			// 
			this.lblCompleteTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lblCompleteTime.BackColor = System.Drawing.Color.Transparent;
			this.lblCompleteTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCompleteTime.Location = new System.Drawing.Point(420, 0);
			this.lblCompleteTime.Name = "lblCompleteTime";
			this.lblCompleteTime.Size = new System.Drawing.Size(52, 35);
			this.lblCompleteTime.TabIndex = 6;
			this.lblCompleteTime.Text = "23:59";
			this.lblCompleteTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblStartTime
			// 
			this.lblStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.lblStartTime.BackColor = System.Drawing.Color.Transparent;
			this.lblStartTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStartTime.Location = new System.Drawing.Point(3, 0);
			this.lblStartTime.Name = "lblStartTime";
			this.lblStartTime.Size = new System.Drawing.Size(107, 35);
			this.lblStartTime.TabIndex = 7;
			this.lblStartTime.Text = "00:01";
			this.lblStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblStartTime.Click += new System.EventHandler(this.lblStartTime_Click);
			this.lblStartTime.DoubleClick += new System.EventHandler(this.lblStartTime_DoubleClick);
			// 
			// lblDuration
			// 
			this.lblDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lblDuration.BackColor = System.Drawing.Color.Transparent;
			this.lblDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDuration.Location = new System.Drawing.Point(0, 0);
			this.lblDuration.Name = "lblDuration";
			this.lblDuration.Size = new System.Drawing.Size(472, 35);
			this.lblDuration.TabIndex = 8;
			this.lblDuration.Text = "120";
			this.lblDuration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblDuration.Click += new System.EventHandler(this.lblDuration_Click);
			this.lblDuration.DoubleClick += new System.EventHandler(this.lblDuration_DoubleClick);
			// 
			// TimerDetails
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblStartTime);
			this.Controls.Add(this.lblCompleteTime);
			this.Controls.Add(this.lblDuration);
			this.Name = "TimerDetails";
			this.Size = new System.Drawing.Size(472, 35);
			this.Resize += new System.EventHandler(this.TimerDetails_Resize);
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCompleteTime;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Label lblDuration;

        /// <summary>
        /// Initializes the <see cref="TimerDetails"/> class.
        /// </summary>
        public TimerDetails()
        {
            InitializeComponent();

            lblStartTime.Text = string.Empty;
            lblDuration.Text = string.Empty;
            lblCompleteTime.Text = string.Empty;
        }


        private bool disposed = false;


        /// <summary>
        /// Call Dispose on membe objects and remove event handlers etc to ensure
        /// tidy cleanup of the object.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && !this.disposed)
            {
                try
                {
                    this.TimerModule = null;
                }
                catch (System.Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.ToString());
                }
                finally
                {
                    this.disposed = true;
                }
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region TimerModule property


        private TimerModule m_TimerModule;


        /// <summary>
        /// Gets or sets the timer module.
        ///  You must call Dispose on this object to tidy up handlers
        /// </summary>
        /// <value>The timer module.</value>
        public virtual TimerModule TimerModule
        {
            get
            {
                return m_TimerModule;
            }
            set
            {
                if (m_TimerModule != null)
                {
                    m_TimerModule.OnTimerStarted -= new System.EventHandler(this.m_TimerModule_OnTimerStarter);
                    m_TimerModule.OnTimerStopped -= new System.EventHandler(this.m_TimerModule_OnTimerStopper);
                    m_TimerModule.OnRunTimeChanged -= new System.EventHandler(this.m_TimerModule_OnRunTimeChanged);
                    m_TimerModule.OnStartTimeChanged -= new System.EventHandler(this.m_TimerModule_OnStartTimeChanged);
                }


                m_TimerModule = value;


                if (m_TimerModule != null)
                {
                    m_TimerModule.OnTimerStarted += new System.EventHandler(this.m_TimerModule_OnTimerStarter);
                    m_TimerModule.OnTimerStopped += new System.EventHandler(this.m_TimerModule_OnTimerStopper);
                    m_TimerModule.OnRunTimeChanged += new System.EventHandler(this.m_TimerModule_OnRunTimeChanged);
                    m_TimerModule.OnStartTimeChanged += new System.EventHandler(this.m_TimerModule_OnStartTimeChanged);
                }
            }
        }


        #endregion


        private void m_TimerModule_OnStartTimeChanged(object sender, System.EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new System.EventHandler(m_TimerModule_OnStartTimeChanged), new object[] { sender, e });
                return;
            }
            UpdateUI();
        }


        private void m_TimerModule_OnTimerStarter(object sender, System.EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new System.EventHandler(m_TimerModule_OnTimerStarter), new object[] { sender, e });
                return;
            }
            UpdateUI();
        }


        private void m_TimerModule_OnTimerStopper(object sender, System.EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new System.EventHandler(m_TimerModule_OnTimerStopper), new object[] { sender, e });
                return;
            }

            lblStartTime.Text = string.Empty;
            lblDuration.Text = string.Empty;
            lblCompleteTime.Text = string.Empty;
        }


        private void m_TimerModule_OnRunTimeChanged(object sender, System.EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new System.EventHandler(m_TimerModule_OnRunTimeChanged), new object[] { sender, e });
                return;
            }
            UpdateUI();
        }


        private void lblDuration_DoubleClick(object sender, System.EventArgs e)
        {
            DalnoTec.DinnerTimerLite.QuickTimer.ShowSetTime(this);
        }


        private void lblStartTime_DoubleClick(object sender, System.EventArgs e)
        {
            DalnoTec.DinnerTimerLite.QuickTimer.ShowAdjustStartTime(this);
        }


        private void UpdateUI()
        {
            lblStartTime.Text = this.TimerModule.StartTime.ToShortTimeString();
            lblCompleteTime.Text = this.TimerModule.CompleteTime.ToShortTimeString();
            UpdateDuration();
        }


        private void UpdateDuration()
        {
            lblDuration.Text = string.Format("{0:F0} min", this.TimerModule.RunTime.TotalMinutes);
        }


        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        private void TimerDetails_Resize(object sender, System.EventArgs e)
        {

        }

        private void lblCompleteTime_Click(object sender, System.EventArgs e)
        {

        }

        private void lblDuration_Click(object sender, System.EventArgs e)
        {

        }

        private void lblStartTime_Click(object sender, System.EventArgs e)
        {

        }
    }
}
