// Stand-in for the maker's helper library (FormTools.Windows.WaitMessage): a small borderless
// window that shows a wait message.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FormTools.Windows
{
    public class WaitMessage : Form
    {
        private static WaitMessage instance;
        private readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Arial", 12F, FontStyle.Bold) };

        public static WaitMessage Instance { get { return instance ?? (instance = new WaitMessage()); } }

        private WaitMessage()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Size = new Size(320, 80);
            this.BackColor = Color.Gray;
            this.Padding = new Padding(1);
            label.BackColor = Color.White;
            this.Controls.Add(label);
        }

        public void SetText(string text)
        {
            label.Text = text;
        }

        public new void Show()
        {
            base.Show();
            Application.DoEvents();
        }
    }
}
