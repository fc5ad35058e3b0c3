/*
 * Paints a button as a gradient fill with centred text. The four mouse overrides set the hover and
 * pressed flags and invalidate, so OnPaint redraws with matching colours. Pressed takes precedence
 * over hover, and its fill is flat because both gradient ends use MouseClickedColor. Text uses
 * FontFamilyName when it is set and can be scaled to fit the client area.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValteTo
{
    /// <summary>
    /// Button painted with a linear gradient; hover and pressed states have their own colours.
    /// </summary>
    public class FentetorButton : Button
    {
        private bool hover;
        private bool pressed;

        public float Angle { get; set; }
        public Color StartColor { get; set; } = Color.White;
        public Color EndColor { get; set; } = Color.White;
        public Color StartHoverColor { get; set; } = Color.White;
        public Color EndHoverColor { get; set; } = Color.White;
        public Color MouseClickedColor { get; set; } = Color.White;
        /// <summary>
        /// When true the text is drawn at the largest size that fits the button.
        /// </summary>
        public bool DynamicFontSize { get; set; }
        public string FontFamilyName { get; set; }

        protected override void OnMouseEnter(EventArgs e) { hover = true; this.Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hover = false; this.Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { pressed = true; this.Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; this.Invalidate(); base.OnMouseUp(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = this.ClientRectangle;
            // LinearGradientBrush throws on an empty rectangle, so a zero-sized button paints
            // nothing.
            if (r.Width < 1 || r.Height < 1) return;
            Color c1 = pressed ? MouseClickedColor : hover ? StartHoverColor : StartColor;
            Color c2 = pressed ? MouseClickedColor : hover ? EndHoverColor : EndColor;
            using (LinearGradientBrush b = new LinearGradientBrush(r, c1, c2, Angle))
                e.Graphics.FillRectangle(b, r);
            if (string.IsNullOrEmpty(this.Text)) return;

            Font font = new Font(FontFamilyName ?? this.Font.FontFamily.Name, this.Font.Size, this.Font.Style);
            if (DynamicFontSize)
            {
                SizeF s = e.Graphics.MeasureString(this.Text, font);
                // The tighter of the width and height ratios wins, less a 10% margin. For example,
                // 12pt text measuring 60x15 in a 120x45 button gives min(2, 3) = 2, so the size is
                // 12 * 2 * 0.9 = 21.6pt.
                float size = font.Size * Math.Min(r.Width / s.Width, r.Height / s.Height) * 0.9f;
                font.Dispose();
                // The 1pt floor keeps the Font constructor valid when the button is tiny.
                font = new Font(FontFamilyName ?? this.Font.FontFamily.Name, Math.Max(size, 1f), this.Font.Style);
            }
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            using (SolidBrush tb = new SolidBrush(this.Enabled ? this.ForeColor : SystemColors.GrayText))
                e.Graphics.DrawString(this.Text, font, tb, r, sf);
            font.Dispose();
        }
    }
}
