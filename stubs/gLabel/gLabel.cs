// Stand-in for the third-party glowing label (gLabel): a Label that paints its text filled
// solid or with a gradient, with an optional (pulsing) glow of GlowColor behind it.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace gLabel
{
    public class cBlendItems
    {
        public Color[] iColor { get; set; } = { Color.White, Color.Black };
        public float[] iPoint { get; set; } = { 0F, 1F };
    }

    public class gLabel : Label
    {
        public enum eFillType { Solid, GradientLinear }

        private bool glowState, pulse, hover;
        private int glow = 8, feather = 100, pulseStep;
        private Timer pulseTimer;

        public gLabel()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
        }

        public eFillType FillType { get; set; }
        public LinearGradientMode FillTypeLinear { get; set; }
        public cBlendItems ForeColorBlend { get; set; } = new cBlendItems();
        public Color GlowColor { get; set; } = Color.White;
        public float BorderWidth { get; set; }
        public bool MouseOver { get; set; }
        public Color MouseOverColor { get; set; } = Color.Gray;

        public bool GlowState { get { return glowState; } set { glowState = value; this.Invalidate(); } }
        public int Glow { get { return glow; } set { glow = value; this.Invalidate(); } }
        public int Feather { get { return feather; } set { feather = value; this.Invalidate(); } }

        public int PulseSpeed
        {
            get { return pulseTimer == null ? 100 : pulseTimer.Interval; }
            set { Pulser().Interval = Math.Max(1, value); }
        }

        public bool Pulse
        {
            get { return pulse; }
            set { pulse = value; Pulser().Enabled = value; this.Invalidate(); }
        }

        private Timer Pulser()
        {
            if (pulseTimer == null)
            {
                pulseTimer = new Timer { Interval = 100 };
                pulseTimer.Tick += (s, e) => { pulseStep = (pulseStep + 1) % 20; this.Invalidate(); };
            }
            return pulseTimer;
        }

        protected override void OnMouseEnter(EventArgs e) { hover = true; this.Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hover = false; this.Invalidate(); base.OnMouseLeave(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (string.IsNullOrEmpty(this.Text)) return;
            int a = (int)this.TextAlign;
            StringFormat sf = new StringFormat
            {
                Alignment = (a & 0x111) != 0 ? StringAlignment.Near : (a & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far,
                LineAlignment = a < 0x10 ? StringAlignment.Near : a < 0x100 ? StringAlignment.Center : StringAlignment.Far
            };
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddString(this.Text, this.Font.FontFamily, (int)this.Font.Style, g.DpiY * this.Font.SizeInPoints / 72F, this.ClientRectangle, sf);
                if ((glowState || pulse) && glow > 0)
                {
                    float level = pulse ? Math.Abs(10 - pulseStep) / 10F : 1F;
                    int alpha = Math.Max(1, Math.Min(255, (int)(feather * level * 2 / glow)));
                    for (int w = glow; w > 0; w -= 2)
                        using (Pen p = new Pen(Color.FromArgb(alpha, GlowColor), w) { LineJoin = LineJoin.Round })
                            g.DrawPath(p, path);
                }
                Brush fill;
                if (MouseOver && hover)
                    fill = new SolidBrush(MouseOverColor);
                else if (FillType == eFillType.Solid || this.Width == 0 || this.Height == 0)
                    fill = new SolidBrush(this.ForeColor);
                else
                    fill = new LinearGradientBrush(this.ClientRectangle, Color.Black, Color.White, FillTypeLinear)
                    {
                        InterpolationColors = new ColorBlend { Colors = ForeColorBlend.iColor, Positions = ForeColorBlend.iPoint }
                    };
                using (fill) g.FillPath(fill, path);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && pulseTimer != null) pulseTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
