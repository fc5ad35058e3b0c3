using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ScoreMaster
{
    /// <summary>
    /// Base window of the program: paints a vertical gradient from Color1 to Color2 and can move
    /// itself onto the second screen.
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
