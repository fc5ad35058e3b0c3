/*
 * Shows a fixed dialog with a two-column list of keys and their actions, one list row per row of
 * the keys table in InitializeComponent. GetInstance returns one shared window, and Dispose clears
 * it so a later call builds a new one.
 */
using System;
using System.Windows.Forms;

namespace ScoreMaster
{
    /// <summary>
    /// Lists the keys that the main board and the answer popup answer to.
    /// </summary>
    public class frmHotKeys : Form
    {
        static frmHotKeys frm;

        frmHotKeys()
        {
            InitializeComponent();
        }

        public static frmHotKeys GetInstance()
        {
            if (frm == null) frm = new frmHotKeys();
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

        #region Designer
        private System.ComponentModel.IContainer components = null;

        void InitializeComponent()
        {
            string[,] keys = {
                { "1 - 9, 0 (top row or number pad)", "Buzz in player 1 - 10 (0 is player 10), up to 10 players" },
                { "Player number + Enter", "Buzz in that player, more than 10 players" },
                { "Ctrl + 1 - 9, 0", "Lock out / let in that player (lockout on)" },
                { "Ctrl + U", "Let in all players (lockout on)" },
                { "A", "Buzzers off / on" },
                { "Y / N / P (answer open)", "Correct / Incorrect / Skip" },
                { "A - Z", "Play the letter's custom media (Y, N, P: with the media hot-key option or no answer open)" },
                { "Ctrl + Z", "Player names" },
                { "Reaction-time start key", "Arm a reaction-time run (reaction-time mode on)" } };
            this.lvKeys = new ListView { View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.Nonclickable };
            this.lvKeys.Columns.Add("Key", 190);
            this.lvKeys.Columns.Add("Action", 560);
            for (int i = 0; i < keys.GetLength(0); i++) this.lvKeys.Items.Add(new ListViewItem(new string[] { keys[i, 0], keys[i, 1] }));
            this.lvKeys.SetBounds(8, 8, 764, 230);
            this.btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            this.btnOK.SetBounds(697, 246, 75, 28);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(780, 282);
            this.Controls.AddRange(new Control[] { this.lvKeys, this.btnOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHotKeys";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Hot Keys";
        }

        private ListView lvKeys;
        private Button btnOK;
        #endregion
    }
}
