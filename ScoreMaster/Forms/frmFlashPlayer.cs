using System;
using System.Windows.Forms;
using ScoreMaster.Classes;

namespace ScoreMaster.Forms
{
    /// <summary>
    /// Animation window of the second screen. The animation is shown by its kind with the winner's
    /// name for as long as FileLength says; then the window closes and GlobalValues.FlashRunning
    /// is cleared.
    /// </summary>
    public class frmFlashPlayer : frmParent
    {
        #region Forms handling stuff

        static frmFlashPlayer frm;
        private string flashFile = "";
        private string winnerName = "";

        protected frmFlashPlayer()
        {
            InitializeComponent();
        }

        public static frmFlashPlayer GetInstance()
        {
            if (frm == null) frm = new frmFlashPlayer();
            return frm;
        }

        protected override void Dispose(bool disposing)
        {
            if (frm == this) frm = null;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// The movie held in memory (exclusive video); FlashFile is then empty.
        /// </summary>
        public byte[] BytesArray { get; set; }

        /// <summary>
        /// How long the animation runs (milliseconds).
        /// </summary>
        public FlashLength FileLength { get; set; }

        /// <summary>
        /// Setting the file starts the animation: its name shows and the running time begins.
        /// </summary>
        public string FlashFile
        {
            set
            {
                flashFile = value ?? "";
                ShowText();
                this.tmrRun.Stop();
                this.tmrRun.Interval = (int)FileLength;
                this.tmrRun.Start();
            }
        }

        public string WinnerName
        {
            set { winnerName = value ?? ""; ShowText(); }
        }

        public bool IsSecondary
        {
            set
            {
                if (!value) return;
                this.FormBorderStyle = FormBorderStyle.None;
                SetMeToSecondaryDisplay();
            }
        }

        private void ShowText()
        {
            // A movie in memory comes with XCorrect when it is the right one and Correct when wrong.
            string name = flashFile.Length > 0 ? FileLength.ToString() : FileLength == FlashLength.XCorrect ? "Correct" : "Incorrect";
            this.lblAnimation.Text = winnerName.Length > 0 ? name.ToUpper() + "\n" + winnerName : name.ToUpper();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // The board shows the panel copy with Opacity 0.
            if (this.Visible) this.Opacity = 1;
        }

        private void tmrRun_Tick(object sender, EventArgs e)
        {
            this.tmrRun.Stop();
            GlobalValues.FlashRunning = false;
            this.Close();
        }

        #region Designer
        private System.ComponentModel.IContainer components = null;

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblAnimation = new ValteTo.LabelAutoSizeFont();
            this.tmrRun = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblAnimation
            // 
            this.lblAnimation.BackColor = System.Drawing.Color.Transparent;
            this.lblAnimation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnimation.FontFamilyName = "Arial";
            this.lblAnimation.FStyle = System.Drawing.FontStyle.Bold;
            this.lblAnimation.MaxFontSize = 150;
            this.lblAnimation.MinFontSize = 12;
            this.lblAnimation.Name = "lblAnimation";
            this.lblAnimation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmrRun
            // 
            this.tmrRun.Tick += new System.EventHandler(this.tmrRun_Tick);
            // 
            // frmFlashPlayer
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.lblAnimation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmFlashPlayer";
            this.ShowInTaskbar = false;
            this.Text = "Animation";
            this.ResumeLayout(false);
        }

        private ValteTo.LabelAutoSizeFont lblAnimation;
        private System.Windows.Forms.Timer tmrRun;
        #endregion
    }
}
