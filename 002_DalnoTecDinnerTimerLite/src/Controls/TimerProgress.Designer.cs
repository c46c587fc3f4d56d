namespace DalnoTec.DinnerTimerLite.Controls
{
    partial class TimerProgress
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.timerDetails1 = new TimerDetails();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // timerDetails1
            // 
            this.timerDetails1.Dock = System.Windows.Forms.DockStyle.Top;
            this.timerDetails1.Location = new System.Drawing.Point(0, 0);
            this.timerDetails1.Name = "timerDetails1";
            this.timerDetails1.Size = new System.Drawing.Size(341, 35);
            this.timerDetails1.TabIndex = 3;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar1.Location = new System.Drawing.Point(0, 35);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(341, 115);
            this.progressBar1.TabIndex = 4;
            // 
            // TimerProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.timerDetails1);
            this.Name = "TimerProgress";
            this.Size = new System.Drawing.Size(341, 150);
            this.ResumeLayout(false);
        }

        #endregion

        private TimerDetails timerDetails1;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
