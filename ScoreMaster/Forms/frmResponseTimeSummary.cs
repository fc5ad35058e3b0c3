/*
 * Shows the results of a reaction-time run in a read-only grid bound to the DataTable given
 * through DataSource, with the average time in a label below it. The columns are built by hand and
 * AutoGenerateColumns is off, so only the table columns named Position, PlayerName, PlayerId,
 * Score and ResponseTime are shown. Unlike the other forms here, it has a public constructor and
 * no single-instance field.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ScoreMaster
{
    /// <summary>
    /// Summary of a reaction-time run: position, player, id, points and time in seconds of each
    /// player who pressed, and the average time.
    /// </summary>
    public class frmResponseTimeSummary : frmParent
    {
        public frmResponseTimeSummary()
        {
            InitializeComponent();
        }

        public DataTable DataSource
        {
            // Returns the table bound by the setter, or null before one is bound.
            get { return (DataTable)dgvSummary.DataSource; }
            set { dgvSummary.DataSource = value; }
        }

        public double AverageResponseTime
        {
            // Rounds to two decimals, e.g. 1.234 shows "Average response time: 1.23 s".
            set { lblAverage.Text = "Average response time: " + value.ToString("0.00") + " s"; }
        }

        /// <summary>
        /// Hides the Close button (the copy on the second screen is closed with the main one).
        /// </summary>
        public bool HideLastButton
        {
            set { btnClose.Visible = !value; }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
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

        private DataGridViewTextBoxColumn Column(string property, string header, string format)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = property;
            c.HeaderText = header;
            // An empty format keeps the default text of the value, while "0.00" shows a time of
            // 1.5 as "1.50".
            c.DefaultCellStyle.Format = format;
            return c;
        }

        void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.dgvSummary = new System.Windows.Forms.DataGridView();
            this.lblAverage = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSummary)).BeginInit();
            this.SuspendLayout();
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Height = 60;
            this.lblTitle.Text = "RESPONSE TIME SUMMARY";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dgvSummary.AllowUserToAddRows = false;
            this.dgvSummary.AllowUserToDeleteRows = false;
            this.dgvSummary.AutoGenerateColumns = false;
            this.dgvSummary.BackgroundColor = System.Drawing.Color.White;
            this.dgvSummary.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSummary.Columns.AddRange(new DataGridViewColumn[] {
                Column("Position", "Position", ""), Column("PlayerName", "Player", ""), Column("PlayerId", "Id", ""),
                Column("Score", "Points", ""), Column("ResponseTime", "Time (s)", "0.00") });
            this.dgvSummary.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 16F);
            this.dgvSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSummary.ReadOnly = true;
            this.dgvSummary.RowHeadersVisible = false;
            this.dgvSummary.RowTemplate.Height = 32;
            this.lblAverage.BackColor = System.Drawing.Color.Transparent;
            this.lblAverage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblAverage.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.lblAverage.Height = 50;
            this.lblAverage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnClose.Height = 36;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.dgvSummary);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblAverage);
            this.Controls.Add(this.btnClose);
            this.Name = "frmResponseTimeSummary";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Response Time Summary";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSummary)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridView dgvSummary;
        private System.Windows.Forms.Label lblAverage;
        private System.Windows.Forms.Button btnClose;
        #endregion
    }
}
