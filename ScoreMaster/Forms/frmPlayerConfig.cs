/*
 * Edits the names of players 1 to 50 in a grid, loading them from PlayerNameConfig.xml under
 * GlobalValues.ConfigPath and writing the whole list back when OK is clicked. GetInstance reuses
 * one form until Dispose clears the static field, so the next call builds a fresh one. The
 * constructor swallows any read or parse failure and then shows every name empty. btnOK_Click
 * writes one entry per grid row, so the file is rewritten in full each time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using ScoreMaster.Classes;

namespace ScoreMaster.Forms
{
    /// <summary>
    /// Names players 1-50 in PlayerNameConfig.xml, which the board reads back in PopulatePlayerNames.
    /// </summary>
    public class frmPlayerConfig : Form
    {
        static frmPlayerConfig frm;

        frmPlayerConfig()
        {
            InitializeComponent();
            List<PlayerNameConfig> names = new List<PlayerNameConfig>();
            try
            {
                XmlSerializer reader = new XmlSerializer(typeof(List<PlayerNameConfig>));
                using (TextReader textReader = new StreamReader(GlobalValues.ConfigPath + "\\PlayerNameConfig.xml"))
                    names = (List<PlayerNameConfig>)reader.Deserialize(textReader);
            }
            catch (Exception)
            {
            }

            // Every player number gets a row, so the saved file holds a name for each of them.
            for (int i = 1; i <= 50; i++)
            {
                // Find returns the first entry with this number, or null when the file has none,
                // e.g. a missing entry 7 shows row 7 with an empty name.
                PlayerNameConfig pnc = names.Find(p => p.RowId == i);
                dgvNames.Rows.Add(i, pnc == null ? "" : pnc.PlayerName);
            }
        }

        public static frmPlayerConfig GetInstance()
        {
            if (frm == null) frm = new frmPlayerConfig();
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
            // Commits a cell still being typed in; without this the name being edited would not
            // yet be in its cell's Value.
            dgvNames.EndEdit();
            List<PlayerNameConfig> names = new List<PlayerNameConfig>();
            // Cell 0 holds the int put there by the constructor, and Convert.ToString turns an
            // empty name cell into "" before Trim.
            foreach (DataGridViewRow row in dgvNames.Rows)
                names.Add(new PlayerNameConfig { RowId = (int)row.Cells[0].Value, PlayerName = Convert.ToString(row.Cells[1].Value).Trim() });

            XmlSerializer writer = new XmlSerializer(typeof(List<PlayerNameConfig>));
            // StreamWriter replaces the existing file; a write failure throws here, before
            // DialogResult is set, so the dialog stays open.
            using (TextWriter wr = new StreamWriter(GlobalValues.ConfigPath + "\\PlayerNameConfig.xml"))
                writer.Serialize(wr, names);
            // For a dialog opened with ShowDialog, setting DialogResult closes it.
            this.DialogResult = DialogResult.OK;
        }

        #region Designer
        private System.ComponentModel.IContainer components = null;

        void InitializeComponent()
        {
            this.dgvNames = new DataGridView { AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            this.dgvNames.Columns.Add("Player", "Player");
            this.dgvNames.Columns.Add("PlayerName", "Name");
            this.dgvNames.Columns[0].ReadOnly = true;
            this.dgvNames.Columns[0].FillWeight = 30;
            this.dgvNames.SetBounds(8, 8, 344, 380);
            this.btnOK = new Button { Text = "OK" };
            this.btnOK.SetBounds(196, 396, 75, 28);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            this.btnCancel.SetBounds(277, 396, 75, 28);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 432);
            this.Controls.AddRange(new Control[] { this.dgvNames, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPlayerConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Player Names";
        }

        private DataGridView dgvNames;
        private Button btnOK, btnCancel;
        #endregion
    }
}
