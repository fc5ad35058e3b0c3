using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ScoreMaster
{
    /// <summary>
    /// Base window of the program: paints a vertical gradient from Color1 to Color2, with the
    /// BackgroundImage (if any) over it in its BackgroundImageLayout, and can move itself onto the
    /// second screen.
    /// </summary>
    public class frmParent : Form
    {
        private Color color1 = Color.Gold;
        private Color color2 = Color.Tomato;

        public frmParent()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Color Color1
        {
            get { return color1; }
            set { color1 = value; this.Invalidate(); }
        }

        public Color Color2
        {
            get { return color2; }
            set { color2 = value; this.Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (this.ClientRectangle.Width == 0 || this.ClientRectangle.Height == 0) return;
            using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, color1, color2, 90F))
                e.Graphics.FillRectangle(brush, this.ClientRectangle);
            Image image = this.BackgroundImage;
            if (image == null) return;
            Rectangle r = this.ClientRectangle;
            switch (this.BackgroundImageLayout)
            {
                case ImageLayout.Tile:
                    using (TextureBrush tile = new TextureBrush(image))
                        e.Graphics.FillRectangle(tile, r);
                    return;
                case ImageLayout.Center:
                    r = new Rectangle((r.Width - image.Width) / 2, (r.Height - image.Height) / 2, image.Width, image.Height);
                    break;
                case ImageLayout.Zoom:
                    float zoom = Math.Min((float)r.Width / image.Width, (float)r.Height / image.Height);
                    Size size = new Size((int)(image.Width * zoom), (int)(image.Height * zoom));
                    r = new Rectangle((r.Width - size.Width) / 2, (r.Height - size.Height) / 2, size.Width, size.Height);
                    break;
                case ImageLayout.None:
                    r = new Rectangle(Point.Empty, image.Size);
                    break;
            }
            e.Graphics.DrawImage(image, r);
        }

        /// <summary>
        /// Places the window full screen on the first screen that is not the primary one; with a
        /// single screen it stays where it is.
        /// </summary>
        public void SetMeToSecondaryDisplay()
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                if (!screen.Primary)
                {
                    this.StartPosition = FormStartPosition.Manual;
                    this.Location = screen.Bounds.Location;
                    this.Size = screen.Bounds.Size;
                    break;
                }
            }
        }
    }
}
