/*
 * Asks a yes/no question in a fixed, always-on-top dialog with no control box. Enter answers Yes
 * and Escape answers No, since Yes is the accept button and No is the cancel button. GetInstance
 * returns one shared window until it is disposed.
 */
using System.Windows.Forms;

namespace ScoreMaster
{
    /// <summary>
    /// Yes/No confirmation: ShowDialog returns DialogResult.Yes or DialogResult.No.
    /// </summary>
    public class frmMessageBox : frmParent
    {
        #region Forms handling stuff

        static frmMessageBox frm;

        frmMessageBox()
        {
            InitializeComponent();
        }

        public static frmMessageBox GetInstance()
        {
            if (frm == null) frm = new frmMessageBox();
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
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components = null;

        void InitializeComponent()
        {
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblMsg.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblMsg.Location = new System.Drawing.Point(12, 12);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(396, 72);
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnYes
            // 
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.Location = new System.Drawing.Point(110, 88);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(90, 30);
            this.btnYes.TabIndex = 0;
            this.btnYes.Text = "Yes";
            // 
            // btnNo
            // 
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.Location = new System.Drawing.Point(220, 88);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(90, 30);
            this.btnNo.TabIndex = 1;
            this.btnNo.Text = "No";
            // 
            // frmMessageBox
            // 
            this.AcceptButton = this.btnYes;
            this.CancelButton = this.btnNo;
            this.ClientSize = new System.Drawing.Size(420, 150);
            this.ControlBox = false;
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmMessageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Confirm";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The question text reaches the dialog only through this public label; nothing in this
        /// class sets it.
        /// </summary>
        public System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
        #endregion
    }
}
