/*
 * Fills the panel background with a two-colour linear gradient in place of the solid BackColor.
 * Double buffering and ResizeRedraw repaint the whole gradient on every resize without flicker.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValteTo
{
    /// <summary>
    /// Panel whose background is a linear gradient from Color1 to Color2 at ColorAngle degrees.
    /// </summary>
    public class FentetorPanel : Panel
    {
        public Color Color1 { get; set; } = Color.White;
        public Color Color2 { get; set; } = Color.White;
        public float ColorAngle { get; set; }

        public FentetorPanel()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle r = this.ClientRectangle;
            // An empty client area is skipped because the gradient brush constructor would throw.
            if (r.Width < 1 || r.Height < 1) return;
            using (LinearGradientBrush b = new LinearGradientBrush(r, Color1, Color2, ColorAngle))
                e.Graphics.FillRectangle(b, r);
        }
    }
}
