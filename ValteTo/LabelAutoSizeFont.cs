/*
 * Draws centred label text at a font size recomputed on every paint. One measurement at
 * MaxFontSize gives a proportional estimate, which is clamped to the min/max range and then
 * lowered a point at a time until the text fits. MinFontSize is used even when the text still
 * overflows.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValteTo
{
    /// <summary>
    /// Label that uses the largest font size between MinFontSize and MaxFontSize at which its
    /// text fits.
    /// </summary>
    public class LabelAutoSizeFont : Label
    {
        public string FontFamilyName { get; set; }
        public FontStyle FStyle { get; set; }
        public int MinFontSize { get; set; } = 8;
        public int MaxFontSize { get; set; } = 72;

        protected override void OnPaint(PaintEventArgs e)
        {
            string family = FontFamilyName ?? this.Font.FontFamily.Name;
            int size = MaxFontSize;
            if (!string.IsNullOrEmpty(this.Text))
            {
                // Text size grows about linearly with the font size, so start from the estimate.
                using (Font f = new Font(family, MaxFontSize, FStyle))
                {
                    Size s = TextRenderer.MeasureText(this.Text, f);
                    // For example, text measuring 400x100 at 72pt in a 200x80 label gives 72 *
                    // min(0.5, 0.8) = 36. The +1 makes it 37, so the loop starts just above the
                    // estimate.
                    size = (int)(MaxFontSize * System.Math.Min((float)this.Width / s.Width, (float)this.Height / s.Height)) + 1;
                }
                size = System.Math.Max(MinFontSize, System.Math.Min(MaxFontSize, size));
                for (; size > MinFontSize; size--)
                {
                    using (Font f = new Font(family, size, FStyle))
                    {
                        Size s = TextRenderer.MeasureText(this.Text, f);
                        if (s.Width <= this.Width && s.Height <= this.Height) break;
                    }
                }
            }
            // Empty text skips the search and keeps MaxFontSize.
            using (Font font = new Font(family, size, FStyle))
                TextRenderer.DrawText(e.Graphics, this.Text, font, this.ClientRectangle, this.ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoClipping);
        }
    }
}
