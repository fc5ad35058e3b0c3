/*
 * Shows one event as a full-window caption: the uppercased StaticPics name, with the winner's name
 * under it for Winner, or a custom image for stand-by. Picture and WinnerName both redraw through
 * ShowText, so either may be set first. On becoming visible, tmrClose (4000 ms) closes it for
 * every picture but StandBy.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ScoreMaster.Classes;

namespace ScoreMaster.Forms
{
    /// <summary>
    /// Static picture for an event (used when animations are off, and for stand-by). It closes
    /// itself after a few seconds, except the stand-by picture, which stays until closed.
    /// </summary>
    public class frmEventNotifier : frmParent
    {
        private StaticPics picture;
        private string winnerName = "";

        public frmEventNotifier()
        {
            InitializeComponent();
        }

        public StaticPics Picture
        {
            set
            {
                picture = value;
                ShowText();
                // The options may name a picture of the user's own for stand-by.
                if (value == StaticPics.StandBy && File.Exists(Options.CustomStandbyImage))
                {
                    // Cleared so the caption does not draw over the image; a later WinnerName set
                    // would bring STANDBY back, as ShowText does not check for the image.
                    this.lblPicture.Text = "";
                    this.BackgroundImage = Image.FromFile(Options.CustomStandbyImage);
                    this.BackgroundImageLayout = ImageLayout.Zoom;
                }
            }
        }

        public string WinnerName
        {
            set { winnerName = value ?? ""; ShowText(); }
        }

        public bool IsSecondary
        {
            set
            {
                // False leaves the bordered window where it is; only true moves it, so setting
                // false later does not undo a move.
                if (!value) return;
                this.FormBorderStyle = FormBorderStyle.None;
                SetMeToSecondaryDisplay();
            }
        }

        private void ShowText()
        {
            string name = picture.ToString().ToUpper();
            // The name line is added only for Winner: Winner with "Team A" shows WINNER over Team
            // A, while Tie with the same name shows just TIE.
            bool named = winnerName.Length > 0 && picture == StaticPics.Winner;
            this.lblPicture.Text = named ? name + "\n" + winnerName : name;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!this.Visible) return;
            // The board shows the panel copy with Opacity 0.
            this.Opacity = 1;
            if (picture != StaticPics.StandBy) this.tmrClose.Start();
        }

        private void tmrClose_Tick(object sender, EventArgs e)
        {
            this.tmrClose.Stop();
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

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblPicture = new ValteTo.LabelAutoSizeFont();
            this.tmrClose = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblPicture
            // 
            this.lblPicture.BackColor = System.Drawing.Color.Transparent;
            this.lblPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPicture.FontFamilyName = "Arial";
            this.lblPicture.FStyle = System.Drawing.FontStyle.Bold;
            this.lblPicture.MaxFontSize = 150;
            this.lblPicture.MinFontSize = 12;
            this.lblPicture.Name = "lblPicture";
            this.lblPicture.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmrClose
            // 
            this.tmrClose.Interval = 4000;
            this.tmrClose.Tick += new System.EventHandler(this.tmrClose_Tick);
            // 
            // frmEventNotifier
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.lblPicture);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmEventNotifier";
            this.ShowInTaskbar = false;
            this.Text = "Notification";
            this.ResumeLayout(false);
        }

        private ValteTo.LabelAutoSizeFont lblPicture;
        private System.Windows.Forms.Timer tmrClose;
        #endregion
    }
}
