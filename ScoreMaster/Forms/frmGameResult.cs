/*
 * Shows a borderless 600 by 400 window filled by one bold "GAME OVER" label. GetInstance hands out
 * a single shared window, made on its first call.
 */
using System.Windows.Forms;

namespace ScoreMaster.Forms
{
    /// <summary>
    /// Plain game-over window.
    /// </summary>
    public class frmGameResult : frmParent
    {
        #region Forms handling stuff

        static frmGameResult frm;

        frmGameResult()
        {
            InitializeComponent();
        }

        public static frmGameResult GetInstance()
        {
            if (frm == null) frm = new frmGameResult();
            return frm;
        }

        protected override void Dispose(bool disposing)
        {
            // Clearing the shared field lets GetInstance build a fresh window after this one is
            // disposed, instead of returning a disposed form.
            frm = null;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components = null;

        void InitializeComponent()
        {
            this.lblResult = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblResult
            // 
            this.lblResult.BackColor = System.Drawing.Color.Transparent;
            this.lblResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblResult.Font = new System.Drawing.Font("Arial", 36F, System.Drawing.FontStyle.Bold);
            this.lblResult.Name = "lblResult";
            this.lblResult.Text = "GAME OVER";
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmGameResult
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.lblResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGameResult";
            this.ShowInTaskbar = false;
            this.Text = "Game Result";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblResult;
        #endregion
    }
}
