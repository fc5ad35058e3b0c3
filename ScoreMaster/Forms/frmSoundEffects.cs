/*
 * Lets the user pick one media file per player and per letter key. The choices are stored in
 * SoundData.xml under GlobalValues.ConfigPath as a serialized List<SoundData>. The constructor
 * reads that file and builds 76 grid rows, each tagged with its RowId, filling in any stored path.
 * The Browse column writes a chosen file name into the path cell, and OK rebuilds the list from
 * the grid and overwrites the file. One static instance is kept and is cleared on Dispose.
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
    /// Chooses a sound, picture or video for each player (RowId 1-50) and each letter key (A-Z as
    /// RowId 53-78, the key code less 12) in SoundData.xml, read back by PopulateCustomSounds.
    /// </summary>
    public class frmSoundEffects : Form
    {
        static frmSoundEffects frm;

        frmSoundEffects()
        {
            InitializeComponent();
            List<SoundData> sounds = new List<SoundData>();
            // Any read or parse failure, including a missing file, leaves the list empty, so every
            // row starts with no path.
            try
            {
                var xmls = new XmlSerializer(typeof(List<SoundData>));
                using (TextReader reader = new StreamReader(GlobalValues.ConfigPath + "\\SoundData.xml"))
                    sounds = (List<SoundData>)xmls.Deserialize(reader);
            }
            catch (Exception)
            {
            }

            for (int i = 1; i <= 50; i++) AddRow(i, "Player " + i, sounds);
            for (char c = 'A'; c <= 'Z'; c++) AddRow(c - 12, "Key " + c, sounds);
        }

        private void AddRow(int rowId, string text, List<SoundData> sounds)
        {
            // Find returns the first match, so if the file holds a duplicate RowId only its first
            // path is shown. Find returns null when there is no entry at all.
            SoundData sd = sounds.Find(s => s.RowId == rowId);
            int row = dgvSounds.Rows.Add(text, sd == null ? "" : sd.Path, "...");
            // The Tag keeps the RowId because grid index and RowId stop lining up after the
            // players: index 50 holds RowId 53.
            dgvSounds.Rows[row].Tag = rowId;
        }

        public static frmSoundEffects GetInstance()
        {
            if (frm == null) frm = new frmSoundEffects();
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

        private void dgvSounds_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores clicks on the header row (index -1) and on any column other than Browse
            // (index 2).
            if (e.RowIndex < 0 || e.ColumnIndex != 2) return;
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Sounds, pictures and videos|*.mp3;*.wav;*.jpg;*.jpeg;*.png;*.bmp;*.gif;*.tif;*.tiff;*.wmf;*.avi;*.mpg;*.mpeg;*.mp4;*.wmv|All files|*.*";
                // Cancelling the dialog leaves the old path in place.
                if (ofd.ShowDialog(this) == DialogResult.OK) dgvSounds.Rows[e.RowIndex].Cells[1].Value = ofd.FileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a path cell that is still being edited; without this, its Value would still
            // hold the old text.
            dgvSounds.EndEdit();
            List<SoundData> sounds = new List<SoundData>();
            // Rows without a file are left out; the board skips empty paths anyway.
            foreach (DataGridViewRow row in dgvSounds.Rows)
            {
                // Convert.ToString turns a null cell into an empty string, so Trim does not throw
                // and the row is skipped.
                string path = Convert.ToString(row.Cells[1].Value).Trim();
                if (path.Length > 0) sounds.Add(new SoundData { RowId = (int)row.Tag, Path = path });
            }

            var xsr = new XmlSerializer(typeof(List<SoundData>));
            // Overwrites the whole file. A write error is not caught here, and in that case
            // DialogResult stays unset.
            using (TextWriter wr = new StreamWriter(GlobalValues.ConfigPath + "\\SoundData.xml"))
                xsr.Serialize(wr, sounds);
            this.DialogResult = DialogResult.OK;
        }

        #region Designer
        private System.ComponentModel.IContainer components = null;

        void InitializeComponent()
        {
            this.dgvSounds = new DataGridView { AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
            this.dgvSounds.Columns.Add("Key", "Player / key");
            this.dgvSounds.Columns.Add("Path", "File");
            this.dgvSounds.Columns.Add(new DataGridViewButtonColumn { Name = "Browse", HeaderText = "", Width = 40 });
            this.dgvSounds.Columns[0].ReadOnly = true;
            this.dgvSounds.Columns[0].Width = 90;
            this.dgvSounds.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvSounds.SetBounds(8, 8, 504, 380);
            this.dgvSounds.CellContentClick += new DataGridViewCellEventHandler(this.dgvSounds_CellContentClick);
            this.btnOK = new Button { Text = "OK" };
            this.btnOK.SetBounds(356, 396, 75, 28);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            this.btnCancel.SetBounds(437, 396, 75, 28);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(520, 432);
            this.Controls.AddRange(new Control[] { this.dgvSounds, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSoundEffects";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sound Effects";
        }

        private DataGridView dgvSounds;
        private Button btnOK, btnCancel;
        #endregion
    }
}
