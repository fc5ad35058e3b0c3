/*
 * Shows the scoreboard in a borderless window that SetMeToSecondaryDisplay places right after the
 * controls are built. GetInstance creates the one live form on demand, and Dispose clears it so
 * the next call creates a new one. Game code sends the card count, names, scores, clock text and
 * visibility through thin members. These members either forward to the card control ucScoreBoard
 * or set a header label. Colours and fonts come from Options.HTFrmColor, which is applied on Load
 * and whenever CustomizeColor is called again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ScoreMaster.Classes;

namespace ScoreMaster
{
    /// <summary>
    /// The scoreboard of the second screen: title, logo, game clock and one card per player.
    /// </summary>
    public class frmScoreBoard : frmParent
    {
        #region Forms handling stuff

        /// <summary>
        /// Null until the first GetInstance call, and null again once the form is disposed.
        /// </summary>
        static frmScoreBoard frm;

        frmScoreBoard()
        {
            InitializeComponent();
            SetMeToSecondaryDisplay();
        }

        /// <summary>
        /// Returns the one live form, creating it (without showing it) on first use or after the
        /// previous one was disposed.
        /// </summary>
        public static frmScoreBoard GetInstance()
        {
            if (frm == null) frm = new frmScoreBoard();
            return frm;
        }

        protected override void Dispose(bool disposing)
        {
            // Clearing the static reference means a later GetInstance builds a new form instead of
            // handing back a disposed one.
            frm = null;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        public int TotalCards
        {
            // Write-only: the form keeps no copy of the count, so the card control is the only
            // place it lives.
            set { ucScoreBoard.TotalCards = value; }
        }

        public void AddupMorePlayers(int additionalPlayers)
        {
            ucScoreBoard.AddupMorePlayers(additionalPlayers);
        }

        public void SetScore(string playerId, string score)
        {
            // When no card matches the id, the null check drops the score without any error.
            ValteTo.UCCard card = ucScoreBoard.GetCardById(playerId);
            if (card != null) card.Score = score;
        }

        public Dictionary<string, string> PlayerNames
        {
            get { return ucScoreBoard.PlayerNames; }
            set { ucScoreBoard.PlayerNames = value; }
        }

        public void RefreshPlayerNames()
        {
            ucScoreBoard.RefreshPlayerNames();
        }

        /// <summary>
        /// The game clock text, e.g. "04:59"; empty when the game has no time limit.
        /// </summary>
        public string GameTimeLeft
        {
            set { lblGameTime.Text = value; }
        }

        public void HideTimer(bool hide)
        {
            // Note the inverted flag: true hides the clock label, but the text set through
            // GameTimeLeft is kept for when it shows again.
            lblGameTime.Visible = !hide;
        }

        /// <summary>
        /// Shows or hides the players' cards.
        /// </summary>
        public bool FieldVisible
        {
            set { ucScoreBoard.Visible = value; }
        }

        private void frmScoreBoard_Load(object sender, EventArgs e)
        {
            // The colour table is read after this form is first built, so apply it on showing.
            CustomizeColor();
        }

        #region Color Stuff
        /// <summary>
        /// Title item: background gradient and title font; player name item: card headers; player
        /// id item: card scores. A missing key keeps the current look.
        /// </summary>
        public void CustomizeColor()
        {
            // With no colour table yet, the method returns before ApplyNewColorTheme, so the
            // designer defaults stay in place.
            if (Options.HTFrmColor == null) return;
            int key = (int)Helpers.HoldTimeFrmItemsKeys.Label_Title;
            if (Options.HTFrmColor.ContainsKey(key))
            {
                // The title gradient is set on the form itself through Color1 and Color2, not on
                // the title label.
                this.Color1 = Options.HTFrmColor[key].StartColor;
                this.Color2 = Options.HTFrmColor[key].EndColor;
                // Only the family name is taken from the stored font. Bold style and the 12 to 60
                // size range stay as the label's own settings.
                if (Options.HTFrmColor[key].MyFont.FontValue != null)
                    this.lblSBTitle.FontFamilyName = Options.HTFrmColor[key].MyFont.FontValue.FontFamily.Name;
                // Forces the title to repaint with the new family name.
                this.lblSBTitle.Invalidate();
            }

            key = (int)Helpers.HoldTimeFrmItemsKeys.Label_PlayerName;
            if (Options.HTFrmColor.ContainsKey(key))
            {
                // Each colour pair is passed as a two-element array: start colour, then end
                // colour.
                ucScoreBoard.PlayerNameColor = new Color[] { Options.HTFrmColor[key].StartColor, Options.HTFrmColor[key].EndColor };
                // FontFamilyName slot 0 holds the name font, and slot 1 (below) holds the score
                // font.
                if (Options.HTFrmColor[key].MyFont.FontValue != null)
                    ucScoreBoard.FontFamilyName[0] = Options.HTFrmColor[key].MyFont.FontValue.FontFamily.Name;
            }

            key = (int)Helpers.HoldTimeFrmItemsKeys.Button_PlayerId;
            if (Options.HTFrmColor.ContainsKey(key))
            {
                ucScoreBoard.ScoreColor = new Color[] { Options.HTFrmColor[key].StartColor, Options.HTFrmColor[key].EndColor };
                if (Options.HTFrmColor[key].MyFont.FontValue != null)
                    ucScoreBoard.FontFamilyName[1] = Options.HTFrmColor[key].MyFont.FontValue.FontFamily.Name;
            }

            // This runs even when none of the three keys matched, so the cards repaint with
            // whatever colours they already hold.
            ucScoreBoard.ApplyNewColorTheme();
        }
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// ucScoreBoard is added before pnlHeader. Because of WinForms dock order, its Fill dock
        /// takes only the space left under the 130-pixel header.
        /// </summary>
        void InitializeComponent()
        {
            this.ucScoreBoard = new ValteTo.UCScoreBoard();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblSBTitle = new ValteTo.LabelAutoSizeFont();
            this.pbxLogoSecondary = new System.Windows.Forms.PictureBox();
            this.lblGameTime = new System.Windows.Forms.Label();
            this.pnlDemoFlash = new System.Windows.Forms.Panel();
            this.lblDemo = new System.Windows.Forms.Label();
            this.pnlHeader.SuspendLayout();
            this.pnlDemoFlash.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucScoreBoard
            // 
            this.ucScoreBoard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucScoreBoard.Name = "ucScoreBoard";
            this.ucScoreBoard.TabIndex = 0;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.Transparent;
            this.pnlHeader.Controls.Add(this.lblSBTitle);
            this.pnlHeader.Controls.Add(this.pbxLogoSecondary);
            this.pnlHeader.Controls.Add(this.lblGameTime);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1280, 130);
            this.pnlHeader.TabIndex = 1;
            // 
            // lblSBTitle
            // 
            this.lblSBTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblSBTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSBTitle.FontFamilyName = "Arial";
            this.lblSBTitle.FStyle = System.Drawing.FontStyle.Bold;
            this.lblSBTitle.MaxFontSize = 60;
            this.lblSBTitle.MinFontSize = 12;
            this.lblSBTitle.Name = "lblSBTitle";
            this.lblSBTitle.Text = "SCOREBOARD";
            this.lblSBTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbxLogoSecondary
            // 
            this.pbxLogoSecondary.BackColor = System.Drawing.Color.Transparent;
            this.pbxLogoSecondary.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbxLogoSecondary.Name = "pbxLogoSecondary";
            this.pbxLogoSecondary.Size = new System.Drawing.Size(260, 130);
            this.pbxLogoSecondary.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxLogoSecondary.TabStop = false;
            // 
            // lblGameTime
            // 
            this.lblGameTime.BackColor = System.Drawing.Color.Transparent;
            this.lblGameTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblGameTime.Font = new System.Drawing.Font("Arial", 48F, System.Drawing.FontStyle.Bold);
            this.lblGameTime.Name = "lblGameTime";
            this.lblGameTime.Size = new System.Drawing.Size(260, 130);
            this.lblGameTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlDemoFlash
            // 
            this.pnlDemoFlash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDemoFlash.BackColor = System.Drawing.Color.Firebrick;
            this.pnlDemoFlash.Controls.Add(this.lblDemo);
            this.pnlDemoFlash.Location = new System.Drawing.Point(0, 320);
            this.pnlDemoFlash.Name = "pnlDemoFlash";
            this.pnlDemoFlash.Size = new System.Drawing.Size(1280, 160);
            this.pnlDemoFlash.Visible = false;
            // 
            // lblDemo
            // 
            this.lblDemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDemo.Font = new System.Drawing.Font("Arial", 72F, System.Drawing.FontStyle.Bold);
            this.lblDemo.ForeColor = System.Drawing.Color.White;
            this.lblDemo.Name = "lblDemo";
            this.lblDemo.Text = "DEMO VERSION";
            this.lblDemo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmScoreBoard
            // 
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.ucScoreBoard);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlDemoFlash);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmScoreBoard";
            this.ShowInTaskbar = false;
            this.Text = "Scoreboard";
            this.Load += new System.EventHandler(this.frmScoreBoard_Load);
            this.pnlHeader.ResumeLayout(false);
            this.pnlDemoFlash.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ValteTo.UCScoreBoard ucScoreBoard;
        private System.Windows.Forms.Panel pnlHeader;
        /// <summary>
        /// Being internal, the title, logo and demo panel can be reached by other classes in the
        /// assembly.
        /// </summary>
        internal ValteTo.LabelAutoSizeFont lblSBTitle;
        internal System.Windows.Forms.PictureBox pbxLogoSecondary;
        private System.Windows.Forms.Label lblGameTime;
        internal System.Windows.Forms.Panel pnlDemoFlash;
        private System.Windows.Forms.Label lblDemo;
        #endregion
    }
}
