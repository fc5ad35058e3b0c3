// Stand-in for the third-party GaryPerkin round button control (GaryPerkin.UserControls.Buttons).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GaryPerkin.UserControls.Buttons
{
    public class RoundButton : Button
    {
        public Color BackupBackColor { get; set; }
        public Color HoverColor { get; set; }
        public bool Dome { get; set; }
        public int RecessDepth { get; set; }
        public int BevelDepth { get; set; }

        protected override void OnMouseEnter(EventArgs e) { this.BackColor = HoverColor; base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { this.BackColor = BackupBackColor; base.OnMouseLeave(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(this.Parent != null ? this.Parent.BackColor : SystemColors.Control);
            Rectangle r = Rectangle.Inflate(this.ClientRectangle, -RecessDepth - 1, -RecessDepth - 1);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (SolidBrush b = new SolidBrush(this.BackColor)) e.Graphics.FillEllipse(b, r);
            using (Pen p = new Pen(ControlPaint.Dark(this.BackColor), Math.Max(1, BevelDepth))) e.Graphics.DrawEllipse(p, r);
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle, this.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
