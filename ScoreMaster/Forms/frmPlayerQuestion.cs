/*
 * Shows a maximized, topmost screen for the current player or team: a title, an id button, a name
 * row, an answer prompt and an optional time-left label. Callers take the single form from
 * GetInstance, push values through the write-only properties, then show it. The constructor builds
 * the controls, calls SetMeToSecondaryDisplay and applies colours and fonts from
 * Options.HTFrmColor. Dispose clears the cached instance, so a closed form is rebuilt on the next
 * request.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ScoreMaster.Classes;


namespace ScoreMaster.Forms
{
    public class frmPlayerQuestion : frmParent
    {

        #region Forms handling stuff

        /// <summary>
        /// Cached instance shared by GetInstance and Dispose; the constructor is private, so
        /// outside code can only get the form through GetInstance.
        /// </summary>
        static frmPlayerQuestion frm;

        frmPlayerQuestion()
        {
            // Controls must exist before CustomizeColors sets their colours and fonts.
            InitializeComponent();
            SetMeToSecondaryDisplay();
            CustomizeColors();
        }

        /// <summary>
        /// Returns the one live form, creating it on first use or after the previous one was
        /// disposed.
        /// </summary>
        public static frmPlayerQuestion GetInstance()
        {
            if (frm == null) frm = new frmPlayerQuestion();
            return frm;
        }

        protected override void Dispose(bool disposing)
        {
            // Clear the cached instance so the next GetInstance builds a new form instead of
            // handing back this disposed one.
            frm = null;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion



        /// <summary>
        /// The setters only copy values into controls and the form keeps no player state of its
        /// own, so a caller reusing the instance must set every value again.
        /// </summary>
        public string PlayerId
        {
            set
            {
                txtPlayerId.Text = value;
            }
        }


        public string PlayerName
        {
            set
            {
                lblPlayerName.Text = value;
            }
        }
        public bool PlayerIsTeam
        {
            set
            {
                // true shows "Team" and false shows "Player" in the large title label.
                lblPlayerTitle.Text = value ? "Team" : "Player";
            }
        }
        /// <summary>
        /// Inverted view of lblAnswer.Visible: true means the prompt is hidden.
        /// </summary>
        public bool HideWhatIsAnswerText
        {
            get
            {
                return !lblAnswer.Visible;
            }

            set
            {
                lblAnswer.Visible = !value;
            }
        }

        private void frmPlayerQuestion_Load(object sender, EventArgs e)
        {
           
            // Load runs once per instance, so PlayerName must be set before the first Show. An
            // empty name, or one that begins with "Player" in any case (e.g. "player 3"), hides
            // the name row.
            if (string.IsNullOrEmpty(lblPlayerName.Text) || lblPlayerName.Text.StartsWith("Player", StringComparison.CurrentCultureIgnoreCase))
            {
                lblPlayerName.Visible = false;
            }
            // Maximizing at load means the designer size of 1310x806 only sets the starting
            // proportions of the rows.
            this.WindowState =  FormWindowState.Maximized;

        }

        public bool ShowTimeLeft
        {
            set
            {
                txtTimeLeft.Visible = value;
            }
        }

        /// <summary>
        /// The text is shown exactly as given, so the caller does any formatting of the remaining
        /// time.
        /// </summary>
        public string TimeLeft
        {
            set
            {
                txtTimeLeft.Text = value;
            }
        }



        #region Color Stuff
        /// <summary>
        /// Every setting is optional; a missing key leaves that item with its designer colours and
        /// font.
        /// </summary>
        public void CustomizeColors()
        {
            // HTFrmColor is keyed by int, so each enum item is cast before lookup.
            int key = (int)Helpers.HoldTimeFrmItemsKeys.Label_Title;
            if (Options.HTFrmColor.ContainsKey(key))
            {
                // The title setting also drives the form's own Color1 and Color2, which the
                // designer sets to Gold and Tomato.
                this.Color1 = Options.HTFrmColor[key].StartColor;
                this.Color2 = Options.HTFrmColor[key].EndColor;
                // Only the font family comes from settings; the designer size and style are kept.
                lblPlayerTitle.Font = new Font(Options.HTFrmColor[key].MyFont.FontValue.FontFamily.Name, lblPlayerTitle.Font.Size, lblPlayerTitle.Font.Style);


            }

            key = (int)Helpers.HoldTimeFrmItemsKeys.Button_PlayerId;
            if (Options.HTFrmColor.ContainsKey(key))
            {
                this.txtPlayerId.StartColor = Options.HTFrmColor[key].StartColor;
                this.txtPlayerId.EndColor = Options.HTFrmColor[key].EndColor;
                this.txtPlayerId.FontFamilyName = Options.HTFrmColor[key].MyFont.FontValue.FontFamily.Name;
                // Repaint so the new colours and font show at once.
                this.txtPlayerId.Invalidate();
            }

            // The player name and answer prompt take only the font family from settings; their
            // colours stay as designed.
            key = (int)Helpers.HoldTimeFrmItemsKeys.Label_PlayerName;
            if (Options.HTFrmColor.ContainsKey(key))
            {
                this.lblPlayerName.FontFamilyName = Options.HTFrmColor[key].MyFont.FontValue.FontFamily.Name;
                this.lblPlayerName.Invalidate();
            }


            key = (int)Helpers.HoldTimeFrmItemsKeys.Label_WhatIsYourAnswer;
            if (Options.HTFrmColor.ContainsKey(key))
            {
                this.lblAnswer.FontFamilyName = Options.HTFrmColor[key].MyFont.FontValue.FontFamily.Name;
                this.lblAnswer.Invalidate();
            }


           

        }


        #endregion

        #region Designer
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Rows of tableLayoutPanel1: a fixed 100 px top row, then 25/39/18/18 percent of the rest
        /// for the title panel, the id button, the name and the prompt. At 806 px tall, 706 px
        /// remain, giving the title panel 176 px and the id row about 275 px. That is 269 px plus
        /// its 3 px margins. The id button sits in the middle of three equal columns. Because
        /// tableLayoutPanel1 is added to Controls before fentetorTPanel1, it is in front in
        /// z-order.
        /// </summary>
        void InitializeComponent()
        {
            gLabel.cBlendItems cBlendItems1 = new gLabel.cBlendItems();
            gLabel.cBlendItems cBlendItems2 = new gLabel.cBlendItems();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPlayerName = new ValteTo.LabelAutoSizeFont();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.txtPlayerId = new ValteTo.FentetorButton();
            this.lblAnswer = new ValteTo.LabelAutoSizeFont();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtTimeLeft = new gLabel.gLabel();
            this.lblPlayerTitle = new gLabel.gLabel();
            this.fentetorTPanel1 = new ValteTo.FentetorTPanel();
            this.fentetorTPanel2 = new ValteTo.FentetorTPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.fentetorTPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblPlayerName, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblAnswer, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 39F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1310, 806);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblPlayerName
            // 
            this.lblPlayerName.AutoSize = true;
            this.lblPlayerName.BackColor = System.Drawing.Color.Transparent;
            this.lblPlayerName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPlayerName.FontFamilyName = "Arial";
            this.lblPlayerName.FStyle = ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold)));
            this.lblPlayerName.Location = new System.Drawing.Point(3, 551);
            this.lblPlayerName.MaxFontSize = 250;
            this.lblPlayerName.MinFontSize = 15;
            this.lblPlayerName.Name = "lblPlayerName";
            this.lblPlayerName.Size = new System.Drawing.Size(1304, 127);
            this.lblPlayerName.TabIndex = 25;
            this.lblPlayerName.Text = "Jane Sample";
            this.lblPlayerName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Controls.Add(this.txtPlayerId, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 279);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 269F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1304, 269);
            this.tableLayoutPanel2.TabIndex = 23;
            // 
            // txtPlayerId
            // 
            this.txtPlayerId.Angle = 90F;
            this.txtPlayerId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPlayerId.DynamicFontSize = true;
            this.txtPlayerId.EndColor = System.Drawing.Color.Gold;
            this.txtPlayerId.EndHoverColor = System.Drawing.Color.Tomato;
            this.txtPlayerId.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPlayerId.FontFamilyName = "Arial";
            this.txtPlayerId.Location = new System.Drawing.Point(434, 0);
            this.txtPlayerId.Margin = new System.Windows.Forms.Padding(0);
            this.txtPlayerId.MouseClickedColor = System.Drawing.Color.SeaShell;
            this.txtPlayerId.Name = "txtPlayerId";
            this.txtPlayerId.Size = new System.Drawing.Size(434, 269);
            this.txtPlayerId.StartColor = System.Drawing.Color.Tomato;
            this.txtPlayerId.StartHoverColor = System.Drawing.Color.Gold;
            this.txtPlayerId.TabIndex = 11;
            this.txtPlayerId.Tag = "Top";
            this.txtPlayerId.Text = "10";
            this.txtPlayerId.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.txtPlayerId.UseVisualStyleBackColor = true;
            // 
            // lblAnswer
            // 
            this.lblAnswer.AutoSize = true;
            this.lblAnswer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnswer.FontFamilyName = "Arial";
            this.lblAnswer.FStyle = ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold)));
            this.lblAnswer.Location = new System.Drawing.Point(3, 678);
            this.lblAnswer.MaxFontSize = 250;
            this.lblAnswer.MinFontSize = 15;
            this.lblAnswer.Name = "lblAnswer";
            this.lblAnswer.Size = new System.Drawing.Size(1304, 128);
            this.lblAnswer.TabIndex = 24;
            this.lblAnswer.Text = "WHAT IS YOUR ANSWER?";
            this.lblAnswer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtTimeLeft);
            this.panel1.Controls.Add(this.lblPlayerTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 100);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1310, 176);
            this.panel1.TabIndex = 26;
            // 
            // txtTimeLeft
            // 
            this.txtTimeLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTimeLeft.BackColor = System.Drawing.Color.Transparent;
            this.txtTimeLeft.BorderWidth = 1F;
            this.txtTimeLeft.FillType = gLabel.gLabel.eFillType.Solid;
            this.txtTimeLeft.FillTypeLinear = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.txtTimeLeft.Font = new System.Drawing.Font("Arial", 46.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTimeLeft.ForeColor = System.Drawing.Color.Black;
            cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems1.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.txtTimeLeft.ForeColorBlend = cBlendItems1;
            this.txtTimeLeft.Glow = 13;
            this.txtTimeLeft.GlowColor = System.Drawing.Color.White;
            this.txtTimeLeft.Location = new System.Drawing.Point(1191, 9);
            this.txtTimeLeft.MouseOver = false;
            this.txtTimeLeft.MouseOverColor = System.Drawing.Color.Gray;
            this.txtTimeLeft.Name = "txtTimeLeft";
            this.txtTimeLeft.PulseSpeed = 100;
            this.txtTimeLeft.Size = new System.Drawing.Size(116, 45);
            this.txtTimeLeft.TabIndex = 28;
            this.txtTimeLeft.TabStop = true;
            this.txtTimeLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPlayerTitle
            // 
            this.lblPlayerTitle.BorderWidth = 1F;
            this.lblPlayerTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPlayerTitle.Feather = 80;
            this.lblPlayerTitle.FillType = gLabel.gLabel.eFillType.Solid;
            this.lblPlayerTitle.FillTypeLinear = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblPlayerTitle.Font = new System.Drawing.Font("Arial", 125.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlayerTitle.ForeColor = System.Drawing.Color.Black;
            cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems2.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblPlayerTitle.ForeColorBlend = cBlendItems2;
            this.lblPlayerTitle.Glow = 30;
            this.lblPlayerTitle.GlowColor = System.Drawing.Color.White;
            this.lblPlayerTitle.Location = new System.Drawing.Point(0, 0);
            this.lblPlayerTitle.MouseOver = false;
            this.lblPlayerTitle.MouseOverColor = System.Drawing.Color.Gray;
            this.lblPlayerTitle.Name = "lblPlayerTitle";
            this.lblPlayerTitle.PulseSpeed = 25;
            this.lblPlayerTitle.Size = new System.Drawing.Size(1310, 176);
            this.lblPlayerTitle.TabIndex = 22;
            this.lblPlayerTitle.Text = "PLAYER";
            this.lblPlayerTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fentetorTPanel1
            // 
            this.fentetorTPanel1.BackColor = System.Drawing.Color.Transparent;
            this.fentetorTPanel1.Controls.Add(this.fentetorTPanel2);
            this.fentetorTPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fentetorTPanel1.Location = new System.Drawing.Point(0, 0);
            this.fentetorTPanel1.Name = "fentetorTPanel1";
            this.fentetorTPanel1.Size = new System.Drawing.Size(1310, 806);
            this.fentetorTPanel1.TabIndex = 1;
            // 
            // fentetorTPanel2
            // 
            this.fentetorTPanel2.BackColor = System.Drawing.Color.Transparent;
            this.fentetorTPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fentetorTPanel2.Location = new System.Drawing.Point(0, 0);
            this.fentetorTPanel2.Name = "fentetorTPanel2";
            this.fentetorTPanel2.Size = new System.Drawing.Size(1310, 806);
            this.fentetorTPanel2.TabIndex = 2;
            // 
            // frmPlayerQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1310, 806);
            this.Color1 = System.Drawing.Color.Gold;
            this.Color2 = System.Drawing.Color.Tomato;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.fentetorTPanel1);
            this.Name = "frmPlayerQuestion";
            this.ShowInTaskbar = false;
            this.Tag = "2";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmPlayerQuestion_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.fentetorTPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// lblPlayerTitle and txtTimeLeft are internal, so other code in the assembly can reach
        /// them directly.
        /// </summary>
        internal gLabel.gLabel lblPlayerTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ValteTo.LabelAutoSizeFont lblAnswer;
        private ValteTo.LabelAutoSizeFont lblPlayerName;
        private System.Windows.Forms.Panel panel1;
        internal gLabel.gLabel txtTimeLeft;
        private ValteTo.FentetorButton txtPlayerId;
        private ValteTo.FentetorTPanel fentetorTPanel1;
        private ValteTo.FentetorTPanel fentetorTPanel2;
        #endregion
    }


}
