using System.Drawing;
using System.Windows.Forms;

namespace ScoreMaster
{
    partial class frmMainBoard
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Header (logo, product name, clock) over three columns: settings, the popup panel pnlMdi and
        /// the player grid with its cover panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Font labelFont = new Font("Arial", 11F, FontStyle.Bold);
            Font comboFont = new Font("Arial", 12F);
            Font buttonFont = new Font("Arial", 14F, FontStyle.Bold);
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.optionsToolStripMenuItem = new ToolStripMenuItem();
            this.resetScoresToolStripMenuItem = new ToolStripMenuItem();
            this.playerNamesToolStripMenuItem = new ToolStripMenuItem();
            this.hotKeysToolStripMenuItem = new ToolStripMenuItem();
            this.responseModeToolStripMenuItem = new ToolStripMenuItem();
            this.mnuItemCustomize = new ToolStripMenuItem();
            this.enableTieWinnerToolStripMenuItem = new ToolStripMenuItem();
            this.turnOffAnimatoinsToolStripMenuItem = new ToolStripMenuItem();
            this.blockScoreBoard = new ToolStripMenuItem();
            this.toolStripTimeUp = new ToolStripMenuItem();
            this.testToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.checkForUpdateToolStripMenuItem = new ToolStripMenuItem();
            this.connectToProjectorToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.tableLayoutPanel7 = new TableLayoutPanel();
            this.tableLayoutPanel8 = new TableLayoutPanel();
            this.tableLayoutPanel9 = new TableLayoutPanel();
            this.tableLayoutPanel10 = new TableLayoutPanel();
            this.tableLayoutPanel11 = new TableLayoutPanel();
            this.tlpQuestionValue = new TableLayoutPanel();
            this.tlpDFWA = new TableLayoutPanel();
            this.tblScorePanel = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.panel4 = new Panel();
            this.panel5 = new Panel();
            this.panel6 = new Panel();
            this.panel7 = new Panel();
            this.panel8 = new Panel();
            this.panel9 = new Panel();
            this.panel10 = new Panel();
            this.panel11 = new Panel();
            this.panel12 = new Panel();
            this.pnlLogo = new Panel();
            this.pnlMdi = new Panel();
            this.pnlColor = new Panel();
            this.pnlDemoFlash = new Panel();
            this.fentetorTPanelScoreBoard = new ValteTo.FentetorTPanel();
            this.QMProductName = new gLabel.gLabel();
            this.txtTimeCount = new gLabel.gLabel();
            this.lblDemoFlash = new gLabel.gLabel();
            this.lblBuzzerStatus = new gLabel.gLabel();
            this.lblTollTip = new gLabel.gLabel();
            this.gLabel1 = new gLabel.gLabel();
            this.gLabel2 = new gLabel.gLabel();
            this.gLabel3 = new gLabel.gLabel();
            this.gLabel4 = new gLabel.gLabel();
            this.gLabel5 = new gLabel.gLabel();
            this.gLabel6 = new gLabel.gLabel();
            this.gLabel7 = new gLabel.gLabel();
            this.gLabel8 = new gLabel.gLabel();
            this.lblLockout = new gLabel.gLabel();
            this.GLabelTB1 = new gLabel.gLabel();
            this.txtYes = new gLabel.gLabel();
            this.txtNo = new gLabel.gLabel();
            this.glArrow = new gLabel.gLabel();
            this.cmbContestant = new ComboBox();
            this.cmbGameLength = new ComboBox();
            this.cmbResponseTime = new ComboBox();
            this.cmbWinningScore = new ComboBox();
            this.cbxScoreValue = new ComboBox();
            this.cbxOnResponseTimeout = new ComboBox();
            this.chkbLock = new CheckBox();
            this.pbxLock = new PictureBox();
            this.btnStart = new ValteTo.FentetorButton();
            this.btnEndGame = new ValteTo.FentetorButton();
            this.btnSounds = new ValteTo.FentetorButton();
            this.btnPause = new ValteTo.FentetorButton();
            this.btnNext = new ValteTo.FentetorButton();
            this.btnPrevious = new ValteTo.FentetorButton();
            this.txtPlayerId = new ValteTo.NumericTextBox();
            this.toolTip1 = new ToolTip(this.components);
            this.timerGameLength = new Timer(this.components);
            this.timerBlinkStartup = new Timer(this.components);
            this.timerExecuteCommand = new Timer(this.components);
            this.TotalResponseModetimer = new Timer(this.components);
            this.timerLightsOn = new Timer(this.components);
            this.timerLightsOff = new Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbxLock)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.fileToolStripMenuItem, this.helpToolStripMenuItem });
            this.menuStrip1.Name = "menuStrip1";
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.optionsToolStripMenuItem, this.resetScoresToolStripMenuItem, this.playerNamesToolStripMenuItem, this.hotKeysToolStripMenuItem,
            this.responseModeToolStripMenuItem, this.mnuItemCustomize, this.enableTieWinnerToolStripMenuItem,
            this.turnOffAnimatoinsToolStripMenuItem, this.blockScoreBoard, this.toolStripTimeUp, this.testToolStripMenuItem,
            this.exitToolStripMenuItem });
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Click += this.optionsToolStripMenuItem_Click;
            this.resetScoresToolStripMenuItem.Name = "resetScoresToolStripMenuItem";
            this.resetScoresToolStripMenuItem.Text = "Reset Scores";
            this.resetScoresToolStripMenuItem.Click += this.resetScoresToolStripMenuItem_Click;
            this.playerNamesToolStripMenuItem.Name = "playerNamesToolStripMenuItem";
            this.playerNamesToolStripMenuItem.Text = "Player Names (Ctrl+Z)";
            this.playerNamesToolStripMenuItem.Click += this.playerNamesToolStripMenuItem_Click;
            this.hotKeysToolStripMenuItem.Name = "hotKeysToolStripMenuItem";
            this.hotKeysToolStripMenuItem.Text = "Hot Keys";
            this.hotKeysToolStripMenuItem.Click += this.hotKeysToolStripMenuItem_Click;
            this.responseModeToolStripMenuItem.Name = "responseModeToolStripMenuItem";
            this.responseModeToolStripMenuItem.Text = "Reaction Time Mode";
            this.responseModeToolStripMenuItem.Click += this.responseModeToolStripMenuItem_Click;
            this.mnuItemCustomize.Name = "mnuItemCustomize";
            this.mnuItemCustomize.Text = "Customize";
            this.mnuItemCustomize.Click += this.mnuItemCustomize_Click;
            // These five only toggle their own check mark (or recolour the scoreboard for a test), so
            // they stay hidden; the Options dialog holds the real settings.
            this.enableTieWinnerToolStripMenuItem.Name = "enableTieWinnerToolStripMenuItem";
            this.enableTieWinnerToolStripMenuItem.Text = "Enable Tie Winner";
            this.enableTieWinnerToolStripMenuItem.Visible = false;
            this.enableTieWinnerToolStripMenuItem.Click += this.enableTieWinnerToolStripMenuItem_Click;
            this.turnOffAnimatoinsToolStripMenuItem.Name = "turnOffAnimatoinsToolStripMenuItem";
            this.turnOffAnimatoinsToolStripMenuItem.Text = "Turn Off Animations";
            this.turnOffAnimatoinsToolStripMenuItem.Visible = false;
            this.turnOffAnimatoinsToolStripMenuItem.Click += this.turnOffAnimatoinsToolStripMenuItem_Click;
            this.blockScoreBoard.Name = "blockScoreBoard";
            this.blockScoreBoard.Text = "Block Score Board";
            this.blockScoreBoard.Visible = false;
            this.blockScoreBoard.Click += this.blockScoreBoard_Click;
            this.toolStripTimeUp.Name = "toolStripTimeUp";
            this.toolStripTimeUp.Text = "Time Up As Incorrect";
            this.toolStripTimeUp.Visible = false;
            this.toolStripTimeUp.Click += this.toolStripTimeUp_Click;
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Text = "Test";
            this.testToolStripMenuItem.Visible = false;
            this.testToolStripMenuItem.Click += this.testToolStripMenuItem_Click;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += this.exitToolStripMenuItem_Click;
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.checkForUpdateToolStripMenuItem, this.connectToProjectorToolStripMenuItem, this.aboutToolStripMenuItem });
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "Help";
            this.checkForUpdateToolStripMenuItem.Name = "checkForUpdateToolStripMenuItem";
            this.checkForUpdateToolStripMenuItem.Text = "Check for Update";
            this.checkForUpdateToolStripMenuItem.Click += this.checkForUpdateToolStripMenuItem_Click;
            this.connectToProjectorToolStripMenuItem.Name = "connectToProjectorToolStripMenuItem";
            this.connectToProjectorToolStripMenuItem.Text = "Connect to Projector";
            this.connectToProjectorToolStripMenuItem.Click += this.connectToProjectorToolStripMenuItem_Click;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += this.aboutToolStripMenuItem_Click;
            // 
            // tableLayoutPanel1: header row over settings | pnlMdi | players
            // 
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 270F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // header: logo, product name, serial colour light, clock
            // 
            this.panel3.Controls.Add(this.pnlLogo);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.panel3.Padding = new Padding(4);
            this.pnlLogo.BackColor = Color.Transparent;
            this.pnlLogo.BackgroundImageLayout = ImageLayout.Zoom;
            this.pnlLogo.Dock = DockStyle.Fill;
            this.pnlLogo.Name = "pnlLogo";
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 260F));
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.QMProductName, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel10, 1, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.QMProductName.Dock = DockStyle.Fill;
            this.QMProductName.Font = new Font("Arial", 36F, FontStyle.Bold);
            this.QMProductName.ForeColor = Color.Black;
            this.QMProductName.Glow = 20;
            this.QMProductName.GlowColor = Color.White;
            this.QMProductName.Name = "QMProductName";
            this.QMProductName.TextAlign = ContentAlignment.MiddleCenter;
            this.tableLayoutPanel10.ColumnCount = 2;
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel10.Controls.Add(this.pnlColor, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.txtTimeCount, 1, 0);
            this.tableLayoutPanel10.Dock = DockStyle.Fill;
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.Paint += this.tableLayoutPanel10_Paint;
            this.pnlColor.BackColor = Color.Transparent;
            this.pnlColor.Dock = DockStyle.Fill;
            this.pnlColor.Margin = new Padding(3, 30, 3, 30);
            this.pnlColor.Name = "pnlColor";
            this.txtTimeCount.Dock = DockStyle.Fill;
            this.txtTimeCount.Font = new Font("Arial", 36F, FontStyle.Bold);
            this.txtTimeCount.ForeColor = Color.Black;
            this.txtTimeCount.Glow = 15;
            this.txtTimeCount.GlowColor = Color.White;
            this.txtTimeCount.Name = "txtTimeCount";
            this.txtTimeCount.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel3: settings column, one row per setting, buttons at the bottom
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowCount = 10;
            for (int i = 0; i < 5; i++)
                this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 86F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel3.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel5, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel6, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.panel11, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.panel7, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.panel8, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.panel12, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel11, 0, 7);
            this.tableLayoutPanel3.Controls.Add(this.panel9, 0, 8);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 9);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.panel9.Dock = DockStyle.Fill;
            this.panel9.Name = "panel9";
            // each setting: a panel with its caption on top and its control filling the rest
            Panel[] settingPanels = { this.panel2, this.panel5, this.panel6, this.panel11, this.panel7, this.panel8, this.panel12 };
            Control[] settingControls = { this.cmbContestant, this.tableLayoutPanel7, this.tableLayoutPanel8, this.cmbWinningScore, this.tlpQuestionValue, this.tlpDFWA, this.tableLayoutPanel9 };
            gLabel.gLabel[] captions = { this.gLabel4, this.gLabel2, this.gLabel6, this.gLabel8, this.gLabel7, this.GLabelTB1, null };
            for (int i = 0; i < settingPanels.Length; i++)
            {
                settingPanels[i].Dock = DockStyle.Fill;
                settingPanels[i].Margin = new Padding(6, 2, 6, 2);
                settingControls[i].Dock = DockStyle.Fill;
                settingPanels[i].Controls.Add(settingControls[i]);
                if (captions[i] != null)
                {
                    captions[i].Dock = DockStyle.Top;
                    captions[i].Height = 26;
                    settingPanels[i].Controls.Add(captions[i]);
                }
            }
            this.panel2.Name = "panel2";
            this.panel5.Name = "panel5";
            this.panel6.Name = "panel6";
            this.panel11.Name = "panel11";
            this.panel7.Name = "panel7";
            this.panel8.Name = "panel8";
            this.panel12.Name = "panel12";
            this.gLabel4.Text = "Contestants";
            this.gLabel2.Text = "Game Length";
            this.gLabel6.Text = "Response Time";
            this.gLabel8.Text = "Winning Score";
            this.gLabel7.Text = "Question Value";
            this.GLabelTB1.Text = "Deduct for wrong answer";
            this.lblLockout.Text = "Lockout";
            this.gLabel1.Text = "On response timeout";
            this.gLabel3.Text = "min";
            this.gLabel5.Text = "sec";
            gLabel.gLabel[] settingLabels = { this.gLabel1, this.gLabel2, this.gLabel3, this.gLabel4, this.gLabel5, this.gLabel6, this.gLabel7, this.gLabel8, this.lblLockout, this.GLabelTB1 };
            foreach (gLabel.gLabel l in settingLabels)
            {
                l.Font = labelFont;
                l.ForeColor = Color.Black;
                l.Glow = 8;
                l.GlowColor = Color.White;
                l.TextAlign = ContentAlignment.MiddleLeft;
            }
            this.gLabel1.Name = "gLabel1";
            this.gLabel2.Name = "gLabel2";
            this.gLabel3.Name = "gLabel3";
            this.gLabel4.Name = "gLabel4";
            this.gLabel5.Name = "gLabel5";
            this.gLabel6.Name = "gLabel6";
            this.gLabel7.Name = "gLabel7";
            this.gLabel8.Name = "gLabel8";
            this.lblLockout.Name = "lblLockout";
            this.GLabelTB1.Name = "GLabelTB1";
            this.gLabel3.Dock = DockStyle.Fill;
            this.gLabel5.Dock = DockStyle.Fill;
            // 
            // combo boxes: numeric items are ints, the code sets SelectedItem = int
            // 
            ComboBox[] combos = { this.cmbContestant, this.cmbGameLength, this.cmbResponseTime, this.cmbWinningScore, this.cbxScoreValue, this.cbxOnResponseTimeout };
            foreach (ComboBox c in combos)
            {
                c.DropDownStyle = ComboBoxStyle.DropDownList;
                c.Font = comboFont;
            }
            this.cmbContestant.Name = "cmbContestant";
            for (int i = 2; i <= 50; i++)
                this.cmbContestant.Items.Add(i);
            this.cmbContestant.SelectedIndex = 2;
            this.cmbGameLength.Dock = DockStyle.Fill;
            this.cmbGameLength.Name = "cmbGameLength";
            this.cmbGameLength.Items.Add("no limit");
            for (int i = 1; i <= 60; i++)
                this.cmbGameLength.Items.Add(i);
            this.cmbGameLength.SelectedIndex = 0;
            this.cmbResponseTime.Dock = DockStyle.Fill;
            this.cmbResponseTime.Name = "cmbResponseTime";
            for (int i = 5; i <= 60; i += 5)
                this.cmbResponseTime.Items.Add(i);
            this.cmbResponseTime.SelectedIndex = 1;
            this.cmbWinningScore.Name = "cmbWinningScore";
            this.cmbWinningScore.Items.Add("none");
            for (int i = 1; i <= 100; i++)
                this.cmbWinningScore.Items.Add(i);
            this.cmbWinningScore.SelectedIndex = 0;
            this.cbxScoreValue.Dock = DockStyle.Fill;
            this.cbxScoreValue.Name = "cbxScoreValue";
            this.cbxOnResponseTimeout.Dock = DockStyle.Fill;
            this.cbxOnResponseTimeout.Name = "cbxOnResponseTimeout";
            this.cbxOnResponseTimeout.Items.AddRange(new object[] { "Incorrect", "Skip", "Correct" });
            this.cmbContestant.SelectedIndexChanged += this.cmbContestant_SelectedIndexChanged;
            this.cmbGameLength.SelectedIndexChanged += this.cmbGameLength_SelectedIndexChanged;
            this.cmbResponseTime.SelectedIndexChanged += this.cmbResponseTime_SelectedIndexChanged;
            this.cmbWinningScore.SelectedIndexChanged += this.cmbWinningScore_SelectedIndexChanged;
            this.cbxScoreValue.SelectedIndexChanged += this.cbxScoreValue_SelectedIndexChanged;
            // combo with its unit: tableLayoutPanel7 (minutes), tableLayoutPanel8 (seconds), tlpQuestionValue
            TableLayoutPanel[] unitRows = { this.tableLayoutPanel7, this.tableLayoutPanel8, this.tlpQuestionValue };
            foreach (TableLayoutPanel t in unitRows)
            {
                t.ColumnCount = 2;
                t.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
                t.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
                t.RowCount = 1;
                t.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            }
            this.tableLayoutPanel7.Controls.Add(this.cmbGameLength, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.gLabel3, 1, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel8.Controls.Add(this.cmbResponseTime, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.gLabel5, 1, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tlpQuestionValue.Controls.Add(this.cbxScoreValue, 0, 0);
            this.tlpQuestionValue.Name = "tlpQuestionValue";
            // 
            // tlpDFWA: YES / NO with the arrow under the chosen one (txtYes_Click moves it)
            // 
            this.tlpDFWA.ColumnCount = 2;
            this.tlpDFWA.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpDFWA.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpDFWA.RowCount = 2;
            this.tlpDFWA.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
            this.tlpDFWA.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.tlpDFWA.Controls.Add(this.txtYes, 0, 0);
            this.tlpDFWA.Controls.Add(this.txtNo, 1, 0);
            this.tlpDFWA.Controls.Add(this.glArrow, 0, 1);
            this.tlpDFWA.Name = "tlpDFWA";
            gLabel.gLabel[] choices = { this.txtYes, this.txtNo, this.glArrow };
            foreach (gLabel.gLabel l in choices)
            {
                l.Cursor = Cursors.Hand;
                l.Dock = DockStyle.Fill;
                l.Font = buttonFont;
                l.ForeColor = Color.Black;
                l.Glow = 12;
                l.GlowColor = Color.White;
                l.TextAlign = ContentAlignment.MiddleCenter;
            }
            this.txtYes.GlowState = true;
            this.txtYes.Name = "txtYes";
            this.txtYes.Text = "YES";
            this.txtYes.Click += this.txtYes_Click;
            this.txtNo.Name = "txtNo";
            this.txtNo.Text = "NO";
            this.txtNo.Click += this.txtYes_Click;
            this.glArrow.Cursor = Cursors.Default;
            this.glArrow.Name = "glArrow";
            this.glArrow.Text = "▲";
            // 
            // tableLayoutPanel9: Lockout caption, check box, unlock-all icon
            // 
            this.tableLayoutPanel9.ColumnCount = 3;
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel9.Controls.Add(this.lblLockout, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.chkbLock, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.pbxLock, 2, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.lblLockout.Cursor = Cursors.Hand;
            this.lblLockout.Dock = DockStyle.Fill;
            this.lblLockout.Click += this.lblLockout_Click;
            this.chkbLock.Dock = DockStyle.Fill;
            this.chkbLock.Name = "chkbLock";
            this.chkbLock.CheckedChanged += this.chkbLock_CheckedChanged;
            this.pbxLock.Cursor = Cursors.Hand;
            this.pbxLock.Dock = DockStyle.Fill;
            this.pbxLock.Image = global::ScoreMaster.Properties.Resources.Lock_Unlock;
            this.pbxLock.Name = "pbxLock";
            this.pbxLock.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbxLock.Visible = false;
            this.pbxLock.Click += this.pbxLock_Click;
            this.toolTip1.SetToolTip(this.chkbLock, "Lock out a contestant after a wrong answer");
            this.toolTip1.SetToolTip(this.pbxLock, "Unlock all contestants (Ctrl+U)");
            // 
            // tableLayoutPanel11: On response timeout
            // 
            this.tableLayoutPanel11.ColumnCount = 1;
            this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel11.RowCount = 2;
            this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel11.Controls.Add(this.gLabel1, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.cbxOnResponseTimeout, 0, 1);
            this.tableLayoutPanel11.Dock = DockStyle.Fill;
            this.tableLayoutPanel11.Margin = new Padding(6, 2, 6, 2);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.gLabel1.Dock = DockStyle.Fill;
            // 
            // tableLayoutPanel4: game buttons
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.btnStart, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnEndGame, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnPause, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.btnSounds, 1, 1);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            ValteTo.FentetorButton[] buttons = { this.btnStart, this.btnEndGame, this.btnPause, this.btnSounds, this.btnPrevious, this.btnNext };
            foreach (ValteTo.FentetorButton b in buttons)
            {
                b.Angle = 90F;
                b.Dock = DockStyle.Fill;
                b.EndColor = Color.Gold;
                b.EndHoverColor = Color.Tomato;
                b.Font = new Font("Arial", 12F, FontStyle.Bold);
                b.FontFamilyName = "Arial";
                b.Margin = new Padding(4);
                b.MouseClickedColor = Color.SeaShell;
                b.StartColor = Color.Tomato;
                b.StartHoverColor = Color.Gold;
            }
            this.btnStart.Name = "btnStart";
            this.btnStart.Text = "Start";
            this.btnStart.Click += this.btnStart_Click;
            this.btnEndGame.Name = "btnEndGame";
            this.btnEndGame.Text = "End Game";
            this.btnEndGame.Click += this.btnEndGame_Click;
            this.btnPause.Name = "btnPause";
            this.btnPause.Text = "Pause";
            this.btnPause.Visible = false;
            this.btnPause.Click += this.btnPause_Click;
            this.btnSounds.Name = "btnSounds";
            this.btnSounds.Text = "Sound Effects";
            this.btnSounds.Click += this.btnSounds_Click;
            // 
            // panel4 / pnlMdi: the answer popup, animations and media show here
            // 
            this.panel4.Controls.Add(this.pnlMdi);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Name = "panel4";
            this.panel4.Padding = new Padding(6);
            this.pnlMdi.BackColor = Color.Transparent;
            this.pnlMdi.Dock = DockStyle.Fill;
            this.pnlMdi.Name = "pnlMdi";
            // 
            // panel1: buzzer banner, players (panel10) and paging bar
            // 
            this.panel1.Controls.Add(this.panel10);
            this.panel1.Controls.Add(this.lblBuzzerStatus);
            this.panel1.Controls.Add(this.tableLayoutPanel5);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.lblBuzzerStatus.Dock = DockStyle.Top;
            this.lblBuzzerStatus.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblBuzzerStatus.ForeColor = Color.DarkRed;
            this.lblBuzzerStatus.GlowColor = Color.White;
            this.lblBuzzerStatus.Height = 36;
            this.lblBuzzerStatus.Name = "lblBuzzerStatus";
            this.lblBuzzerStatus.Text = "BUZZERS DISABLED";
            this.lblBuzzerStatus.TextAlign = ContentAlignment.MiddleCenter;
            this.lblBuzzerStatus.Visible = false;
            // panel10: the cover panel in front of the player grid until a game starts
            this.panel10.Controls.Add(this.fentetorTPanelScoreBoard);
            this.panel10.Controls.Add(this.tblScorePanel);
            this.panel10.Dock = DockStyle.Fill;
            this.panel10.Name = "panel10";
            this.fentetorTPanelScoreBoard.BackColor = Color.Transparent;
            this.fentetorTPanelScoreBoard.Dock = DockStyle.Fill;
            this.fentetorTPanelScoreBoard.Name = "fentetorTPanelScoreBoard";
            this.tblScorePanel.BackColor = Color.Transparent;
            this.tblScorePanel.ColumnCount = 2;
            this.tblScorePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblScorePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblScorePanel.RowCount = 5;
            for (int i = 0; i < 5; i++)
                this.tblScorePanel.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tblScorePanel.Dock = DockStyle.Fill;
            this.tblScorePanel.Name = "tblScorePanel";
            // tableLayoutPanel5: Previous | typed player number | Next
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.btnPrevious, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel6, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.btnNext, 2, 0);
            this.tableLayoutPanel5.Dock = DockStyle.Bottom;
            this.tableLayoutPanel5.Height = 46;
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Text = "Previous";
            this.btnPrevious.Visible = false;
            this.btnPrevious.Click += this.btnPrevious_Click;
            this.btnNext.Name = "btnNext";
            this.btnNext.Text = "Next";
            this.btnNext.Visible = false;
            this.btnNext.Click += this.btnNext_Click;
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.lblTollTip, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.txtPlayerId, 1, 0);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.lblTollTip.Dock = DockStyle.Fill;
            this.lblTollTip.Font = labelFont;
            this.lblTollTip.ForeColor = Color.Black;
            this.lblTollTip.GlowColor = Color.White;
            this.lblTollTip.Name = "lblTollTip";
            this.lblTollTip.Text = "Type player number and press Enter";
            this.lblTollTip.TextAlign = ContentAlignment.MiddleRight;
            this.lblTollTip.Visible = false;
            this.txtPlayerId.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtPlayerId.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.txtPlayerId.MaxLength = 2;
            this.txtPlayerId.Name = "txtPlayerId";
            this.txtPlayerId.TextAlign = HorizontalAlignment.Center;
            this.txtPlayerId.Visible = false;
            this.txtPlayerId.KeyDown += this.txtPlayerId_KeyDown;
            // 
            // pnlDemoFlash: the demo banner, shown over the header by Program.FlashDemo
            // 
            this.pnlDemoFlash.BackColor = Color.Black;
            this.pnlDemoFlash.Controls.Add(this.lblDemoFlash);
            this.pnlDemoFlash.Dock = DockStyle.Top;
            this.pnlDemoFlash.Height = 90;
            this.pnlDemoFlash.Name = "pnlDemoFlash";
            this.pnlDemoFlash.Visible = false;
            this.lblDemoFlash.Dock = DockStyle.Fill;
            this.lblDemoFlash.Font = new Font("Arial", 40F, FontStyle.Bold);
            this.lblDemoFlash.ForeColor = Color.Red;
            this.lblDemoFlash.GlowColor = Color.White;
            this.lblDemoFlash.Name = "lblDemoFlash";
            this.lblDemoFlash.Text = "DEMO VERSION";
            this.lblDemoFlash.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // timers: the game clock ticks once a second; execute-command and lights-on are one-shot
            // 
            this.timerGameLength.Interval = 1000;
            this.timerGameLength.Tick += this.timerGameLength_Tick;
            this.timerBlinkStartup.Interval = 500;
            this.timerBlinkStartup.Tick += this.timerBlinkStartup_Tick;
            this.timerExecuteCommand.Interval = 500;
            this.timerExecuteCommand.Tick += this.timerExecuteCommand_Tick;
            this.TotalResponseModetimer.Interval = 1000;
            this.TotalResponseModetimer.Tick += this.TotalResponseModetimer_Tick;
            this.timerLightsOn.Interval = 1000;
            this.timerLightsOn.Tick += this.timerLightsOn_Tick;
            this.timerLightsOff.Interval = 500;
            this.timerLightsOff.Tick += this.timerLightsOff_Tick;
            // 
            // frmMainBoard
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1280, 800);
            this.Controls.Add(this.pnlDemoFlash);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new Size(1024, 700);
            this.Name = "frmMainBoard";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Score Board";
            this.FormClosing += this.frmMainBoard_FormClosing;
            this.Load += this.frmMainBoard_Load;
            this.Shown += this.frmMainBoard_Shown;
            this.KeyDown += this.frmMainBoard_KeyDown;
            ((System.ComponentModel.ISupportInitialize)(this.pbxLock)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
