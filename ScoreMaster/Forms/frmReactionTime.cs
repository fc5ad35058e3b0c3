/*
 * Shows a borderless screen with a prompt and a counter of seconds. The Stopwatch starts when the
 * form loads, and a 100 ms timer copies its elapsed time to the label rounded to one decimal, e.g.
 * 2.34 s shows "2.3". GetInstance reuses one form until Dispose clears the static field.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace ScoreMaster
{
    /// <summary>
    /// Live screen of a reaction-time run on the second display: a call to buzz in and the
    /// seconds since the run was armed.
    /// </summary>
    public class frmReactionTime : frmParent
    {
        static frmReactionTime frm;
        private Stopwatch watch = new Stopwatch();

        frmReactionTime()
        {
            InitializeComponent();
        }

        public static frmReactionTime GetInstance()
        {
            if (frm == null) frm = new frmReactionTime();
            return frm;
        }

        protected override void Dispose(bool disposing)
        {
            frm = null;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmReactionTime_Load(object sender, EventArgs e)
        {
            // Load is raised once per form and the watch is never reset, so showing the same
            // instance again keeps counting from its first showing.
            watch.Start();
            timerClock.Start();
        }

        private void timerClock_Tick(object sender, EventArgs e)
        {
            lblTime.Text = watch.Elapsed.TotalSeconds.ToString("0.0");
        }

        #region Designer
        private System.ComponentModel.IContainer components = null;

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.timerClock = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 72F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Height = 250;
            this.lblTitle.Text = "BUZZ IN NOW!";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTime.Font = new System.Drawing.Font("Arial", 150F, System.Drawing.FontStyle.Bold);
            this.lblTime.Text = "0.0";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.timerClock.Interval = 100;
            this.timerClock.Tick += new System.EventHandler(this.timerClock_Tick);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmReactionTime";
            this.ShowInTaskbar = false;
            this.Text = "Reaction Time";
            this.Load += new System.EventHandler(this.frmReactionTime_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Timer timerClock;
        #endregion
    }
}
