/*
 * Popup in which the judge rules on an answer after a player buzzes in. The board sets PlayerNo,
 * PlayerName and TimeLeft, and each setter also passes its value to frmPlayerQuestion when
 * GlobalValues.SecondaryAttached is true. Setting TimeLeft resets DialogResult to None and starts
 * a one-second countdown. The Y, N and P keys on the player box and the three buttons go through
 * PerformAnswerOption, which sets Yes, No or Abort and closes. If the countdown reaches zero, the
 * form closes with None instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ScoreMaster.Classes;

namespace ScoreMaster.Forms
{
    /// <summary>
    /// The answer popup: the player who buzzed in, a countdown and the judge's choice (Y correct,
    /// N incorrect, P skip). The choice is left in DialogResult when the form closes; a countdown
    /// that runs out closes it with DialogResult.None.
    /// </summary>
    public class frmResponseResult : frmParent
    {
        #region Forms handling stuff

        static frmResponseResult frm;
        /// <summary>
        /// Seconds remaining, parsed from TimeLeft and lowered by each tick.
        /// </summary>
        private int timeLeft;

        frmResponseResult()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the one live form, creating it on first use or after the previous one was
        /// disposed. While it is closing it is not yet disposed, so the closing handlers get the
        /// same form and its DialogResult.
        /// </summary>
        public static frmResponseResult GetInstance()
        {
            if (frm == null) frm = new frmResponseResult();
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

        /// <summary>
        /// Seconds to answer, e.g. "10"; starts the countdown.
        /// </summary>
        public string TimeLeft
        {
            set
            {
                // A value that is not a number leaves timeLeft at 0: the label shows the text but
                // no countdown starts. "10" closes the form on the tenth tick.
                int.TryParse(value, out this.timeLeft);
                this.lblTimeLeft.Text = value;
                // Clears any choice left from before, so closing without a ruling reads as None.
                this.DialogResult = DialogResult.None;
                // Stopping before starting restarts the interval, so a new time is not cut short
                // by a tick that was already part-way through.
                this.tmrCountDown.Stop();
                if (this.timeLeft > 0) this.tmrCountDown.Start();
                if (GlobalValues.SecondaryAttached) frmPlayerQuestion.GetInstance().TimeLeft = value;
            }
        }

        public string PlayerNo
        {
            set
            {
                this.txtPlayerNo.Text = value;
                // Places the caret at the start with nothing selected, so the number is not shown
                // highlighted.
                this.txtPlayerNo.Select(0, 0);
                if (GlobalValues.SecondaryAttached) frmPlayerQuestion.GetInstance().PlayerId = value;
            }
        }

        public string PlayerName
        {
            set
            {
                this.lblPlayerName.Text = value;
                if (GlobalValues.SecondaryAttached) frmPlayerQuestion.GetInstance().PlayerName = value;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Taking the popup out of the board's panel raises this too; only a shown popup counts.
            if (!this.Visible || this.Parent == null) return;
            this.lblTitle.Text = Options.TeamInsteadofPlayer ? "TEAM" : "PLAYER";
            if (GlobalValues.SecondaryAttached)
            {
                frmPlayerQuestion pq = frmPlayerQuestion.GetInstance();
                pq.PlayerIsTeam = Options.TeamInsteadofPlayer;
                pq.HideWhatIsAnswerText = Options.HideWhatIsAnswerText;
                pq.ShowTimeLeft = !Options.HideTimer;
                pq.Show();
            }
        }

        /// <summary>
        /// Closes the popup with the judge's choice: Yes for correct, No for incorrect, Abort for
        /// skip.
        /// </summary>
        public void PerformAnswerOption(RESPONSE response)
        {
            // Stopped first, so a tick cannot fire after the choice is set and close the form
            // again with None.
            this.tmrCountDown.Stop();
            // Any other RESPONSE value leaves DialogResult unchanged, normally None from TimeLeft,
            // before Close.
            switch (response)
            {
                case RESPONSE.CORRECT:
                    this.DialogResult = DialogResult.Yes;
                    break;
                case RESPONSE.INCORRECT:
                    this.DialogResult = DialogResult.No;
                    break;
                case RESPONSE.SKIP:
                    this.DialogResult = DialogResult.Abort;
                    break;
            }
            this.Close();
        }

        private void tmrCountDown_Tick(object sender, EventArgs e)
        {
            // The count drops before it is shown, so from 3 the label reads 2, 1, 0 and the form
            // closes on the tick that shows 0.
            this.timeLeft--;
            this.lblTimeLeft.Text = this.timeLeft.ToString();
            if (GlobalValues.SecondaryAttached) frmPlayerQuestion.GetInstance().TimeLeft = this.timeLeft.ToString();
            if (this.timeLeft <= 0)
            {
                this.tmrCountDown.Stop();
                this.DialogResult = DialogResult.None;
                this.Close();
            }
        }

        private void txtPlayerNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key is swallowed, so only Y, N and P have any effect.
            e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Y) PerformAnswerOption(RESPONSE.CORRECT);
            else if (e.KeyCode == Keys.N) PerformAnswerOption(RESPONSE.INCORRECT);
            else if (e.KeyCode == Keys.P) PerformAnswerOption(RESPONSE.SKIP);
        }

        private void btnCorrect_Click(object sender, EventArgs e)
        {
            PerformAnswerOption(RESPONSE.CORRECT);
        }

        private void btnIncorrect_Click(object sender, EventArgs e)
        {
            PerformAnswerOption(RESPONSE.INCORRECT);
        }

        private void btnSkip_Click(object sender, EventArgs e)
        {
            PerformAnswerOption(RESPONSE.SKIP);
        }

        #region Designer
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The three buttons have TabStop false, so Tab does not move focus from txtPlayerNo
        /// (TabIndex 0), whose KeyDown handles the Y, N and P keys.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtPlayerNo = new System.Windows.Forms.TextBox();
            this.lblPlayerName = new ValteTo.LabelAutoSizeFont();
            this.lblTimeLeft = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCorrect = new System.Windows.Forms.Button();
            this.btnIncorrect = new System.Windows.Forms.Button();
            this.btnSkip = new System.Windows.Forms.Button();
            this.tmrCountDown = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtPlayerNo, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPlayerName, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblTimeLeft, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlButtons, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "PLAYER";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPlayerNo
            // 
            this.txtPlayerNo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtPlayerNo.BackColor = System.Drawing.Color.White;
            this.txtPlayerNo.Font = new System.Drawing.Font("Arial", 48F, System.Drawing.FontStyle.Bold);
            this.txtPlayerNo.Name = "txtPlayerNo";
            this.txtPlayerNo.ReadOnly = true;
            this.txtPlayerNo.Size = new System.Drawing.Size(160, 80);
            this.txtPlayerNo.TabIndex = 0;
            this.txtPlayerNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPlayerNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPlayerNo_KeyDown);
            // 
            // lblPlayerName
            // 
            this.lblPlayerName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPlayerName.FontFamilyName = "Arial";
            this.lblPlayerName.FStyle = System.Drawing.FontStyle.Bold;
            this.lblPlayerName.MaxFontSize = 60;
            this.lblPlayerName.MinFontSize = 10;
            this.lblPlayerName.Name = "lblPlayerName";
            this.lblPlayerName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTimeLeft
            // 
            this.lblTimeLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTimeLeft.Font = new System.Drawing.Font("Arial", 40F, System.Drawing.FontStyle.Bold);
            this.lblTimeLeft.ForeColor = System.Drawing.Color.Navy;
            this.lblTimeLeft.Name = "lblTimeLeft";
            this.lblTimeLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlButtons.AutoSize = true;
            this.pnlButtons.Controls.Add(this.btnCorrect);
            this.pnlButtons.Controls.Add(this.btnIncorrect);
            this.pnlButtons.Controls.Add(this.btnSkip);
            this.pnlButtons.Name = "pnlButtons";
            // 
            // btnCorrect
            // 
            this.btnCorrect.BackColor = System.Drawing.Color.LightGreen;
            this.btnCorrect.Name = "btnCorrect";
            this.btnCorrect.Size = new System.Drawing.Size(130, 44);
            this.btnCorrect.TabStop = false;
            this.btnCorrect.Text = "Correct (Y)";
            this.btnCorrect.Click += new System.EventHandler(this.btnCorrect_Click);
            // 
            // btnIncorrect
            // 
            this.btnIncorrect.BackColor = System.Drawing.Color.LightCoral;
            this.btnIncorrect.Name = "btnIncorrect";
            this.btnIncorrect.Size = new System.Drawing.Size(130, 44);
            this.btnIncorrect.TabStop = false;
            this.btnIncorrect.Text = "Incorrect (N)";
            this.btnIncorrect.Click += new System.EventHandler(this.btnIncorrect_Click);
            // 
            // btnSkip
            // 
            this.btnSkip.BackColor = System.Drawing.Color.LightGray;
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Size = new System.Drawing.Size(130, 44);
            this.btnSkip.TabStop = false;
            this.btnSkip.Text = "Skip (P)";
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // tmrCountDown
            // 
            this.tmrCountDown.Interval = 1000;
            this.tmrCountDown.Tick += new System.EventHandler(this.tmrCountDown_Tick);
            // 
            // frmResponseResult
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmResponseResult";
            this.ShowInTaskbar = false;
            this.Text = "Response";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Unlike the other controls, txtPlayerNo is internal, so other code in the assembly can
        /// reach it.
        /// </summary>
        internal System.Windows.Forms.TextBox txtPlayerNo;
        private ValteTo.LabelAutoSizeFont lblPlayerName;
        private System.Windows.Forms.Label lblTimeLeft;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnCorrect;
        private System.Windows.Forms.Button btnIncorrect;
        private System.Windows.Forms.Button btnSkip;
        private System.Windows.Forms.Timer tmrCountDown;
        #endregion
    }
}
