/*
 * Displays one picture in a black image viewer that fills the window. AutoClose is read only in
 * the Load handler, so it must be set before the form is first shown. When it is on, the 5000 ms
 * timer fires once, stops itself and closes the window. Each preview is a new form, with no shared
 * instance.
 */
using System;
using System.Windows.Forms;

namespace ScoreMaster.Forms
{
    /// <summary>
    /// Shows one picture (a letter key's custom media) scaled to fit; with AutoClose it closes by
    /// itself after a few seconds.
    /// </summary>
    public class frmImagePreviewer : frmParent
    {
        public frmImagePreviewer()
        {
            InitializeComponent();
        }

        public bool AutoClose { get; set; }

        /// <summary>
        /// Loads the picture at the size of the largest screen, so it stays sharp full screen.
        /// </summary>
        public void SetImage(string file)
        {
            // Width and height are maximised separately, so a 1920x1080 screen plus a 1080x1920
            // portrait screen gives 1920x1920, a size that neither screen has.
            int width = 0, height = 0;
            foreach (Screen s in Screen.AllScreens)
            {
                width = Math.Max(width, s.Bounds.Width);
                height = Math.Max(height, s.Bounds.Height);
            }
            ucImageViewer.LoadImage(file, width, height);
            ucImageViewer.Invalidate();
        }

        private void frmImagePreviewer_Load(object sender, EventArgs e)
        {
            if (AutoClose) timerClose.Start();
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            timerClose.Stop();
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer
        private System.ComponentModel.IContainer components = null;

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ucImageViewer = new ValteTo.UCImageViewer();
            this.timerClose = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // ucImageViewer
            // 
            this.ucImageViewer.BackColor = System.Drawing.Color.Black;
            this.ucImageViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucImageViewer.Name = "ucImageViewer";
            // 
            // timerClose
            // 
            this.timerClose.Interval = 5000;
            this.timerClose.Tick += new System.EventHandler(this.timerClose_Tick);
            // 
            // frmImagePreviewer
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.ucImageViewer);
            this.Name = "frmImagePreviewer";
            this.ShowInTaskbar = false;
            this.Text = "Image Preview";
            this.Load += new System.EventHandler(this.frmImagePreviewer_Load);
            this.ResumeLayout(false);
        }

        private ValteTo.UCImageViewer ucImageViewer;
        private System.Windows.Forms.Timer timerClose;
        #endregion
    }
}
