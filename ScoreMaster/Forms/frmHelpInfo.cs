/*
 * Builds a fixed help dialog whose title and text include GlobalValues.DefaultProductName, read
 * once when the window is constructed. The text gives setup in one sentence, then lists the keys
 * and their actions, and ends by stating demo mode. OK is both the accept and the cancel button
 * and returns DialogResult.OK, so Enter, Escape or a click closes the dialog.
 */
using System.Windows.Forms;
using ScoreMaster.Classes;

namespace ScoreMaster
{
    /// <summary>
    /// Help and information shown at start while the program runs in demo mode.
    /// </summary>
    public class frmHelpInfo : Form
    {
        #region Forms handling stuff

        static frmHelpInfo frm;

        frmHelpInfo()
        {
            InitializeComponent();
            this.Text = GlobalValues.DefaultProductName + " - Help";
            // The key table is lined up with spaces, which works only because lblInfo uses a
            // monospaced font.
            this.lblInfo.Text = GlobalValues.DefaultProductName + " is the quiz master's console for buzzer quizzes. "
                + "Choose the contestants, game length, response time and question value, then press Start.\r\n\r\n"
                + "1 - 9        buzz in players 1 to 9; 0 buzzes in player 10\r\n"
                + "             (over 10 players: type the number, press Enter)\r\n"
                + "Y / N / P    judge the answer: correct / incorrect / skip\r\n"
                + "A            buzzers off / on\r\n"
                + "Ctrl+digit   lock or unlock that player\r\n"
                + "Ctrl+U       unlock all players\r\n"
                + "Ctrl+Z       player names\r\n"
                + "A - Z        play the custom media set for the letter\r\n\r\n"
                + "This copy runs in DEMO mode.";
        }

        public static frmHelpInfo GetInstance()
        {
            if (frm == null) frm = new frmHelpInfo();
            return frm;
        }

        protected override void Dispose(bool disposing)
        {
            // Clearing the shared field lets GetInstance build a new window once this one is
            // disposed.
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
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.lblInfo.Location = new System.Drawing.Point(16, 16);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(488, 290);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(215, 315);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 30);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            // 
            // frmHelpInfo
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(520, 360);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHelpInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnOK;
        #endregion
    }
}
