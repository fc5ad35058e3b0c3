/*
 * Copies the static ReactionTime settings into its controls when the form is built and writes them
 * all back only when OK is clicked; Cancel leaves them unchanged. Points for positions 1 to 20
 * live in HtScores[1..20] and in nudPoints[0..19], one index lower. GetInstance reuses one form
 * until Dispose clears the static field, so ReactionTime is read again only when a new form is
 * built.
 */
using System;
using System.Windows.Forms;
using ScoreMaster.Classes;

namespace ScoreMaster
{
    /// <summary>
    /// Edits the reaction-time settings (ReactionTime) that the main board reads when a key arms a run.
    /// </summary>
    public class frmReactionTimeSettings : Form
    {
        static frmReactionTimeSettings frm;

        frmReactionTimeSettings()
        {
            InitializeComponent();
            chkReactionMode.Checked = ReactionTime.ReactionTimeStatus;
            chkAwardPoints.Checked = ReactionTime.AwardPoint;
            chkShowSummary.Checked = ReactionTime.ShowScoreSummary;
            chkBuzzerLights.Checked = ReactionTime.TurnOnBuzzerLights;
            // The list holds "Any Key" and the letters "A" to "Z"; only a stored string equal to
            // one of these gets selected.
            cmbStartKey.SelectedItem = ReactionTime.StartTimerWithKey;
            // Setting Value throws unless TimerLength lies within the control's range of 0 to
            // 3600.
            nudTimerLength.Value = ReactionTime.TimerLength;
            // Each score must lie within -100000 to 100000, the range of the boxes, or setting
            // Value throws.
            for (int i = 1; i <= 20; i++) nudPoints[i - 1].Value = ReactionTime.HtScores[i];
        }

        public static frmReactionTimeSettings GetInstance()
        {
            if (frm == null) frm = new frmReactionTimeSettings();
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

        private void btnOK_Click(object sender, EventArgs e)
        {
            ReactionTime.ReactionTimeStatus = chkReactionMode.Checked;
            ReactionTime.AwardPoint = chkAwardPoints.Checked;
            ReactionTime.ShowScoreSummary = chkShowSummary.Checked;
            ReactionTime.TurnOnBuzzerLights = chkBuzzerLights.Checked;
            // Letters are kept in upper case, as the board's GetChar returns them.
            ReactionTime.StartTimerWithKey = cmbStartKey.SelectedItem.ToString();
            ReactionTime.TimerLength = nudTimerLength.TypedValue();
            for (int i = 1; i <= 20; i++) ReactionTime.HtScores[i] = nudPoints[i - 1].TypedValue();
            // Unlike Cancel, the OK button has no DialogResult of its own, so the values are
            // stored before this line closes the dialog.
            this.DialogResult = DialogResult.OK;
        }

        #region Designer
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The 20 point boxes go in two columns of ten, index i in column i / 10 and row i % 10: i
        /// = 12 lands at x 52 + 215 = 267 and y 22 + 2 * 26 = 74.
        /// </summary>
        void InitializeComponent()
        {
            this.chkReactionMode = new System.Windows.Forms.CheckBox();
            this.chkAwardPoints = new System.Windows.Forms.CheckBox();
            this.chkShowSummary = new System.Windows.Forms.CheckBox();
            this.chkBuzzerLights = new System.Windows.Forms.CheckBox();
            this.lblStartKey = new System.Windows.Forms.Label();
            this.cmbStartKey = new System.Windows.Forms.ComboBox();
            this.lblTimerLength = new System.Windows.Forms.Label();
            this.nudTimerLength = new System.Windows.Forms.NumericUpDown();
            this.grpPoints = new System.Windows.Forms.GroupBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.chkReactionMode.Text = "Reaction time mode on";
            this.chkReactionMode.SetBounds(12, 12, 220, 24);
            this.chkAwardPoints.Text = "Award points";
            this.chkAwardPoints.SetBounds(12, 40, 220, 24);
            this.chkShowSummary.Text = "Show score summary";
            this.chkShowSummary.SetBounds(240, 12, 220, 24);
            this.chkBuzzerLights.Text = "Turn on buzzer lights";
            this.chkBuzzerLights.SetBounds(240, 40, 220, 24);
            this.lblStartKey.Text = "Start timer with key";
            this.lblStartKey.SetBounds(12, 74, 130, 20);
            this.cmbStartKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartKey.Items.Add("Any Key");
            for (char c = 'A'; c <= 'Z'; c++) this.cmbStartKey.Items.Add(c.ToString());
            this.cmbStartKey.SetBounds(145, 71, 90, 24);
            this.lblTimerLength.Text = "Timer length (s)";
            this.lblTimerLength.SetBounds(250, 74, 110, 20);
            this.nudTimerLength.Maximum = 3600;
            this.nudTimerLength.SetBounds(365, 71, 80, 24);
            // Points awarded for each position, 1st to 20th.
            this.grpPoints.Text = "Points by position";
            this.grpPoints.SetBounds(12, 104, 436, 290);
            this.nudPoints = new System.Windows.Forms.NumericUpDown[20];
            for (int i = 0; i < 20; i++)
            {
                System.Windows.Forms.Label lbl = new System.Windows.Forms.Label();
                lbl.Text = (i + 1).ToString();
                lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                lbl.SetBounds(8 + (i / 10) * 215, 22 + (i % 10) * 26, 40, 22);
                this.nudPoints[i] = new System.Windows.Forms.NumericUpDown();
                this.nudPoints[i].Minimum = -100000;
                this.nudPoints[i].Maximum = 100000;
                this.nudPoints[i].SetBounds(52 + (i / 10) * 215, 22 + (i % 10) * 26, 100, 22);
                this.grpPoints.Controls.Add(lbl);
                this.grpPoints.Controls.Add(this.nudPoints[i]);
            }
            this.btnOK.Text = "OK";
            this.btnOK.SetBounds(292, 404, 75, 28);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.SetBounds(373, 404, 75, 28);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(460, 444);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.chkReactionMode, this.chkAwardPoints, this.chkShowSummary, this.chkBuzzerLights, this.lblStartKey, this.cmbStartKey, this.lblTimerLength, this.nudTimerLength, this.grpPoints, this.btnOK, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReactionTimeSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reaction Time Settings";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox chkReactionMode;
        private System.Windows.Forms.CheckBox chkAwardPoints;
        private System.Windows.Forms.CheckBox chkShowSummary;
        private System.Windows.Forms.CheckBox chkBuzzerLights;
        private System.Windows.Forms.Label lblStartKey;
        private System.Windows.Forms.ComboBox cmbStartKey;
        private System.Windows.Forms.Label lblTimerLength;
        private System.Windows.Forms.NumericUpDown nudTimerLength;
        private System.Windows.Forms.GroupBox grpPoints;
        private System.Windows.Forms.NumericUpDown[] nudPoints;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        #endregion
    }
}
