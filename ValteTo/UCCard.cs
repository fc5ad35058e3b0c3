/*
 * Shows one score card, a header button above a larger score button laid out by the designer.
 * timer1 drives blinking: HighlightHighest starts or stops it, and each tick swaps txtContent
 * between the StartColor/EndColor pair and the colours saved at construction, with highlightShown
 * recording which phase is showing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValteTo
{
    public partial class UCCard : UserControl
    {
        private int blinkFrequency;
        private bool highlightShown;
        private Color _startColor;
        private Color _endColor;
        private Color _oldStartColor;
        private Color _oldEndColor;

        public UCCard()
        {
            InitializeComponent();
            // All four colours are read right after InitializeComponent, so both pairs start as
            // the designer gradient, and until StartColor or EndColor is set a blink changes
            // nothing visible. Colours set on txtContent later from outside are not captured here,
            // so ApplyOldColor returns to these designer values.
            _startColor = txtContent.StartColor;
            _endColor = txtContent.EndColor;
            _oldStartColor = txtContent.StartColor;
            _oldEndColor = txtContent.EndColor;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // highlightShown is not cleared when the timer stops, so a restarted blink continues
            // from the phase that follows the last one shown.
            if (!highlightShown)
            {
                ApplyNewColor();
                highlightShown = true;
            }
            else
            {
                ApplyOldColor();
                highlightShown = false;
            }
            txtContent.Invalidate();
        }

        /// <summary>
        /// Starting the timer needs BlinkFrequency above zero, because a WinForms timer rejects a
        /// zero or negative interval; stopping does not touch the interval. Stopping restores the
        /// saved colours so no card is left mid-blink.
        /// </summary>
        public void HighlightHighest(bool val)
        {
            if (val)
            {
                timer1.Interval = blinkFrequency;
                timer1.Start();
            }
            else
            {
                timer1.Stop();
                ApplyOldColor();
            }
        }

        public int BlinkFrequency
        {
            get
            {
                return blinkFrequency;
            }
            set
            {
                blinkFrequency = value;
            }
        }

        public Color StartColor
        {
            get
            {
                return this._startColor;
            }
            set
            {
                this._startColor = value;
            }
        }

        public Color EndColor
        {
            get
            {
                return this._endColor;
            }
            set
            {
                this._endColor = value;
            }
        }

        public void ApplyNewColor()
        {
            txtContent.StartColor = StartColor;
            txtContent.EndColor = EndColor;
            txtContent.Invalidate();
        }

        /// <summary>
        /// Unlike ApplyNewColor this does not invalidate; timer1_Tick invalidates after calling it.
        /// </summary>
        private void ApplyOldColor()
        {
            txtContent.StartColor = this._oldStartColor;
            txtContent.EndColor = this._oldEndColor;
        }

        public string Score
        {
            get { return txtContent.Text; }
            set
            {
                txtContent.Text = value;
                txtContent.Invalidate();
            }
        }

        public string Header
        {
            set { txtHeader.Text = value; }
        }

        /// <summary>
        /// Setter only: when assigned through a UCCard reference it enables or disables the two
        /// buttons rather than the card itself.
        /// </summary>
        public bool Enabled
        {
            set
            {
                this.txtHeader.Enabled = value;
                this.txtContent.Enabled = value;
            }
        }
    }
}
