// Stand-in for the About box of the maker's licence framework (DGApplication.UI.WinForms.HelpAbout):
// the program's name and version and its licence state, which is always unregistered.
using System.Drawing;
using System.Windows.Forms;

namespace DGApplication.UI.WinForms
{
    public class HelpAbout : Form
    {
        private static HelpAbout instance;

        public static HelpAbout Instance { get { return instance ?? (instance = new HelpAbout()); } }

        private HelpAbout()
        {
            this.Text = "About " + Application.ProductName;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(320, 150);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(122, 110) };
            this.Controls.Add(new Label
            {
                Text = Application.ProductName + "\nVersion " + Application.ProductVersion + "\n\nUnregistered (demo)",
                Font = new Font("Arial", 11F), TextAlign = ContentAlignment.MiddleCenter, Bounds = new Rectangle(10, 10, 300, 90)
            });
            this.Controls.Add(ok);
            this.AcceptButton = ok;
        }
    }
}
