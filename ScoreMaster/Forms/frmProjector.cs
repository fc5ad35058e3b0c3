/*
 * Shows a fixed help dialog on extending the desktop to a projector or second screen, building all
 * its controls in the constructor. The screen count comes from Screen.AllScreens once, when the
 * form is created, so it does not change while the dialog stays open.
 */
using System;
using System.Windows.Forms;

namespace ScoreMaster.Forms
{
    /// <summary>
    /// Tells how to show the scoreboard on a projector or second screen.
    /// </summary>
    public class frmProjector : Form
    {
        public frmProjector()
        {
            this.lblHelp = new Label();
            this.lblHelp.Text = "To show the scoreboard on a projector or a second screen:\r\n\r\n"
                + "1. Connect the projector or screen and switch it on.\r\n"
                + "2. In the display settings, choose \"Extend\" (not \"Duplicate\"), with this screen as the main one.\r\n"
                + "3. Restart the program: it looks for the second screen when it starts and then shows the scoreboard, "
                + "the player screens and the animations there.\r\n\r\n"
                + "Screens found now: " + Screen.AllScreens.Length + ".";
            this.lblHelp.SetBounds(12, 12, 456, 150);
            this.btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            this.btnOK.SetBounds(393, 168, 75, 28);
            // OK is both the accept and the cancel button, so Enter and Escape both close the
            // dialog with DialogResult.OK.
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(480, 206);
            this.Controls.AddRange(new Control[] { this.lblHelp, this.btnOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Connect to Projector";
        }

        private Label lblHelp;
        private Button btnOK;
    }
}
