/*
 * Edits two groups of settings in one tabbed dialog. The constructor reads AppOptions.xml under
 * GlobalValues.ConfigPath with XmlSerializer and copies its values into the controls, while the
 * Program tab reflects static Options properties. Nothing is stored until OK: btnOK_Click builds a
 * new AppOptions from the controls, rewrites the file, sets Options and then sets DialogResult.
 * Cancel closes without saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.Serialization;
using ScoreMaster.Classes;

namespace ScoreMaster.Forms
{
    /// <summary>
    /// Edits AppOptions.xml (read back by the board's PopulateOptionsTable) and the program options
    /// kept in StartupValues.xml, which are set on Options directly.
    /// </summary>
    public class frmOptions : Form
    {
        /// <summary>
        /// Shared window from GetInstance; Dispose resets it to null, so the next call rebuilds the
        /// form and reloads the file.
        /// </summary>
        static frmOptions frm;
        /// <summary>
        /// Holds the FormColor objects that were loaded from the file. The colour grid's row tags
        /// point at these same objects, so a double-click edit changes them directly, and
        /// btnOK_Click saves this list as it stands.
        /// </summary>
        private System.Collections.Generic.List<FormColor> colorValues;

        frmOptions()
        {
            InitializeComponent();
            AppOptions app;
            // Any exception, including a missing file, gives a default AppOptions instead of an
            // error.
            try
            {
                var xmls = new XmlSerializer(typeof(AppOptions));
                using (TextReader reader = new StreamReader(GlobalValues.ConfigPath + "\\AppOptions.xml"))
                    app = (AppOptions)xmls.Deserialize(reader);
            }
            catch (Exception)
            {
                app = new AppOptions();
            }

            // cmbComPort is editable, so a saved port that was absent when the port list was built
            // still shows as text.
            cmbComPort.Text = app.ComPort;
            chkSystemControl.Checked = app.EnableSystemControl;
            chkBuzzer.Checked = app.EnableBuzzer;
            chkExclusiveVideo.Checked = app.ExclusiveVideo;
            chkMediaHotKey.Checked = app.MediaHotKeyPreference;
            // NumericUpDown throws ArgumentOutOfRangeException if the stored time is below its
            // default minimum of 0.
            nudMediaTime.Value = app.DefaultTimeForMedia;
            chkBuzzOnMedia.Checked = app.BuzzOnPlayingMedia;
            txtStandbyImage.Text = app.CustomStandbyImage;
            chkBlockStandby.Checked = app.BlockWithStandbyImage;
            chkRingAs30.Checked = app.HostRingAs30;
            // In a DropDownList, a stored string that is not one of the six item values leaves the
            // box unselected, and OK then saves null for that button.
            cmbHost[0].SelectedItem = app.HostRemoteLeftUp;
            cmbHost[1].SelectedItem = app.HostRemoteLeftDown;
            cmbHost[2].SelectedItem = app.HostRemoteRightUp;
            cmbHost[3].SelectedItem = app.HostRemoteRightDown;
            cmbHost[4].SelectedItem = app.HostRemoteBottom;
            foreach (RouteData rd in app.Routes) dgvRoutes.Rows.Add(rd.RowId, rd.RingAs);
            // One row per coloured item, named by its key (Helpers.HoldTimeFrmItemsKeys).
            foreach (FormColor fc in app.ColorValues)
            {
                // The cast to Helpers.HoldTimeFrmItemsKeys only supplies a display name; an id
                // with no matching member shows as its number. The empty cells are filled by
                // ShowColorRow.
                int row = dgvColors.Rows.Add(((Helpers.HoldTimeFrmItemsKeys)fc.FormId).ToString(), "", "", "");
                dgvColors.Rows[row].Tag = fc;
                ShowColorRow(dgvColors.Rows[row]);
            }
            colorValues = app.ColorValues;

            chkTieWinner.Checked = Options.EnableTieWinner;
            chkAnimationsOff.Checked = Options.TurnOffAnimations;
            chkGraphicsOff.Checked = Options.TurnOffGraphics;
            chkScoreBoard.Checked = Options.ShowScoreBoard;
            chkTimesUpIncorrect.Checked = Options.TimesUpAsIncorrect;
            chkHideTimer.Checked = Options.HideTimer;
            chkTeam.Checked = Options.TeamInsteadofPlayer;
            chkHideAnswerText.Checked = Options.HideWhatIsAnswerText;
            chkTSSupport.Checked = Options.TSSupport;
        }

        public static frmOptions GetInstance()
        {
            if (frm == null) frm = new frmOptions();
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

        /// <summary>
        /// Columns 1 and 2 show each colour's HTML text on a background of that colour; column 3
        /// shows the font name, or stays empty when no font is set.
        /// </summary>
        private void ShowColorRow(DataGridViewRow row)
        {
            FormColor fc = (FormColor)row.Tag;
            row.Cells[1].Value = fc.StartColorHtml;
            row.Cells[1].Style.BackColor = fc.StartColor;
            row.Cells[2].Value = fc.EndColorHtml;
            row.Cells[2].Style.BackColor = fc.EndColor;
            row.Cells[3].Value = fc.MyFont.FontValue == null ? "" : fc.MyFont.FontValue.Name;
        }

        private void dgvColors_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The header row (-1) and the Item column (0) are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 1) return;
            FormColor fc = (FormColor)dgvColors.Rows[e.RowIndex].Tag;
            if (e.ColumnIndex == 3)
            {
                using (FontDialog fd = new FontDialog())
                {
                    if (fc.MyFont.FontValue != null) fd.Font = fc.MyFont.FontValue;
                    // The FormColor changes only when the user presses OK in the picker.
                    if (fd.ShowDialog(this) == DialogResult.OK) fc.MyFont.FontValue = fd.Font;
                }
            }
            else
            {
                using (ColorDialog cd = new ColorDialog())
                {
                    cd.Color = e.ColumnIndex == 1 ? fc.StartColor : fc.EndColor;
                    if (cd.ShowDialog(this) == DialogResult.OK)
                    {
                        if (e.ColumnIndex == 1) fc.StartColor = cd.Color;
                        else fc.EndColor = cd.Color;
                    }
                }
            }
            ShowColorRow(dgvColors.Rows[e.RowIndex]);
        }

        private void btnStandbyImage_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Pictures|*.jpg;*.jpeg;*.png;*.bmp;*.gif;*.tif;*.tiff;*.wmf|All files|*.*";
                if (ofd.ShowDialog(this) == DialogResult.OK) txtStandbyImage.Text = ofd.FileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell that is still being typed in, so that cell's value is
            // included when the routes are read below.
            dgvRoutes.EndEdit();
            AppOptions app = new AppOptions();
            app.ComPort = cmbComPort.Text;
            app.EnableSystemControl = chkSystemControl.Checked;
            app.EnableBuzzer = chkBuzzer.Checked;
            app.ExclusiveVideo = chkExclusiveVideo.Checked;
            app.MediaHotKeyPreference = chkMediaHotKey.Checked;
            app.DefaultTimeForMedia = nudMediaTime.TypedValue();
            app.BuzzOnPlayingMedia = chkBuzzOnMedia.Checked;
            app.CustomStandbyImage = txtStandbyImage.Text;
            app.BlockWithStandbyImage = chkBlockStandby.Checked;
            app.HostRingAs30 = chkRingAs30.Checked;
            app.HostRemoteLeftUp = (string)cmbHost[0].SelectedItem;
            app.HostRemoteLeftDown = (string)cmbHost[1].SelectedItem;
            app.HostRemoteRightUp = (string)cmbHost[2].SelectedItem;
            app.HostRemoteRightDown = (string)cmbHost[3].SelectedItem;
            app.HostRemoteBottom = (string)cmbHost[4].SelectedItem;
            foreach (DataGridViewRow row in dgvRoutes.Rows)
            {
                // The placeholder new row is skipped. An empty cell is stored as RowId 0 or as an
                // empty RingAs, because Convert maps null to those values.
                if (!row.IsNewRow) app.Routes.Add(new RouteData { RowId = Convert.ToInt32(row.Cells[0].Value), RingAs = Convert.ToString(row.Cells[1].Value) });
            }
            app.ColorValues = colorValues;
            var xsr = new XmlSerializer(typeof(AppOptions));
            // If writing fails, the exception skips the rest of this handler, so Options stays
            // unchanged and the dialog stays open.
            using (TextWriter wr = new StreamWriter(GlobalValues.ConfigPath + "\\AppOptions.xml"))
                xsr.Serialize(wr, app);

            Options.EnableTieWinner = chkTieWinner.Checked;
            Options.TurnOffAnimations = chkAnimationsOff.Checked;
            Options.TurnOffGraphics = chkGraphicsOff.Checked;
            Options.ShowScoreBoard = chkScoreBoard.Checked;
            Options.TimesUpAsIncorrect = chkTimesUpIncorrect.Checked;
            Options.HideTimer = chkHideTimer.Checked;
            Options.TeamInsteadofPlayer = chkTeam.Checked;
            Options.HideWhatIsAnswerText = chkHideAnswerText.Checked;
            Options.TSSupport = chkTSSupport.Checked;
            // btnOK has no DialogResult of its own, so the dialog closes only here, after both
            // saves.
            this.DialogResult = DialogResult.OK;
        }

        #region Designer
        private IContainer components = null;

        void InitializeComponent()
        {
            this.tabs = new TabControl();
            TabPage pgGeneral = new TabPage("General"), pgHost = new TabPage("Host remote"), pgRoutes = new TabPage("Routing"), pgColors = new TabPage("Colours"), pgProgram = new TabPage("Program");
            this.tabs.TabPages.AddRange(new TabPage[] { pgGeneral, pgHost, pgRoutes, pgColors, pgProgram });
            this.tabs.SetBounds(8, 8, 464, 360);

            Label lblCom = new Label { Text = "COM port" };
            lblCom.SetBounds(12, 15, 110, 20);
            this.cmbComPort = new ComboBox();
            this.cmbComPort.Items.AddRange(SerialPort.GetPortNames());
            this.cmbComPort.SetBounds(130, 12, 150, 24);
            this.chkSystemControl = Check(pgGeneral, "System control (buzzer console on the COM port)", 44);
            this.chkBuzzer = Check(pgGeneral, "Enable buzzer", 72);
            this.chkExclusiveVideo = Check(pgGeneral, "Exclusive video", 100);
            this.chkMediaHotKey = Check(pgGeneral, "Y, N and P play their media even while a response is open", 128);
            this.chkBuzzOnMedia = Check(pgGeneral, "Buzz on playing media", 156);
            Label lblMedia = new Label { Text = "Default media time (s)" };
            lblMedia.SetBounds(12, 191, 150, 20);
            this.nudMediaTime = new NumericUpDown { Maximum = int.MaxValue };
            this.nudMediaTime.SetBounds(170, 188, 80, 24);
            Label lblStandby = new Label { Text = "Stand-by picture" };
            lblStandby.SetBounds(12, 225, 110, 20);
            this.txtStandbyImage = new TextBox();
            this.txtStandbyImage.SetBounds(130, 222, 260, 24);
            this.btnStandbyImage = new Button { Text = "..." };
            this.btnStandbyImage.SetBounds(396, 221, 40, 26);
            this.btnStandbyImage.Click += new EventHandler(this.btnStandbyImage_Click);
            this.chkBlockStandby = Check(pgGeneral, "Block with stand-by picture (buzzers off)", 256);
            pgGeneral.Controls.AddRange(new Control[] { lblCom, this.cmbComPort, lblMedia, this.nudMediaTime, lblStandby, this.txtStandbyImage, this.btnStandbyImage });

            this.chkRingAs30 = Check(pgHost, "Host remote rings as 30 (contestant) outside a response", 12);
            string[] buttons = { "Red (left up)", "Black (left down)", "Blue (right up)", "Green (right down)", "Yellow (bottom)" };
            this.cmbHost = new ComboBox[5];
            for (int i = 0; i < 5; i++)
            {
                Label lbl = new Label { Text = buttons[i] };
                lbl.SetBounds(12, 55 + i * 32, 140, 20);
                this.cmbHost[i] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                this.cmbHost[i].Items.AddRange(new object[] { GlobalValues.HOSTREMOTECORRECT, GlobalValues.HOSTREMOTEINCORRECT, GlobalValues.HOSTREMOTESKIP, GlobalValues.BuzzerEnableORDisable, GlobalValues.UnLockAllContestants, GlobalValues.LockAllContestants });
                this.cmbHost[i].SetBounds(160, 52 + i * 32, 200, 24);
                pgHost.Controls.Add(lbl);
                pgHost.Controls.Add(this.cmbHost[i]);
            }

            this.dgvRoutes = new DataGridView { Dock = DockStyle.Fill, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            this.dgvRoutes.Columns.Add("RowId", "Buzzer number");
            this.dgvRoutes.Columns.Add("RingAs", "Rings as player");
            this.dgvRoutes.Columns[0].ValueType = typeof(int);
            pgRoutes.Controls.Add(this.dgvRoutes);

            this.dgvColors = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            this.dgvColors.Columns.Add("Item", "Item (double-click to change)");
            this.dgvColors.Columns.Add("Start", "Start colour");
            this.dgvColors.Columns.Add("End", "End colour");
            this.dgvColors.Columns.Add("Font", "Font");
            this.dgvColors.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvColors_CellDoubleClick);
            pgColors.Controls.Add(this.dgvColors);

            this.chkTieWinner = Check(pgProgram, "Tie winner (reaching the winning score does not end the game)", 12);
            this.chkAnimationsOff = Check(pgProgram, "Turn off animations", 40);
            this.chkGraphicsOff = Check(pgProgram, "Turn off graphics", 68);
            this.chkScoreBoard = Check(pgProgram, "Show scoreboard", 96);
            this.chkTimesUpIncorrect = Check(pgProgram, "Time's up counts as incorrect", 124);
            this.chkHideTimer = Check(pgProgram, "Hide timer", 152);
            this.chkTeam = Check(pgProgram, "Team instead of player", 180);
            this.chkHideAnswerText = Check(pgProgram, "Hide \"What is your answer?\"", 208);
            this.chkTSSupport = Check(pgProgram, "TS support", 236);

            this.btnOK = new Button { Text = "OK" };
            this.btnOK.SetBounds(316, 376, 75, 28);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            this.btnCancel.SetBounds(397, 376, 75, 28);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(480, 412);
            this.Controls.AddRange(new Control[] { this.tabs, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Options";
        }

        /// <summary>
        /// Places a 430-wide checkbox at x 12 and the given y, and adds it to the page.
        /// </summary>
        private static CheckBox Check(Control page, string text, int y)
        {
            CheckBox chk = new CheckBox { Text = text };
            chk.SetBounds(12, y, 430, 24);
            page.Controls.Add(chk);
            return chk;
        }

        private TabControl tabs;
        private ComboBox cmbComPort;
        private CheckBox chkSystemControl, chkBuzzer, chkExclusiveVideo, chkMediaHotKey, chkBuzzOnMedia, chkBlockStandby, chkRingAs30;
        private NumericUpDown nudMediaTime;
        private TextBox txtStandbyImage;
        private Button btnStandbyImage, btnOK, btnCancel;
        /// <summary>
        /// Indexes 0 to 4 are red, black, blue, green and yellow, matching the HostRemote
        /// properties in the order used by both the constructor and btnOK_Click.
        /// </summary>
        private ComboBox[] cmbHost;
        private DataGridView dgvRoutes, dgvColors;
        private CheckBox chkTieWinner, chkAnimationsOff, chkGraphicsOff, chkScoreBoard, chkTimesUpIncorrect, chkHideTimer, chkTeam, chkHideAnswerText, chkTSSupport;
        #endregion
    }
}
