/*
 * Dialog that edits the logo, product name and scoreboard title choice. The constructor loads the
 * radio buttons and text boxes from Options. OK writes them back and sets DialogResult, which
 * closes a form shown with ShowDialog. Cancel, bound as CancelButton, writes nothing. One instance
 * is kept in a static field and handed out by GetInstance until the form is disposed.
 */
using System;
using System.Windows.Forms;
using ScoreMaster.Classes;

namespace ScoreMaster
{
    /// <summary>
    /// Chooses the default, hidden or custom logo, product name and scoreboard title. The choice is
    /// set on Options; the board shows it (PopulateLogoSettings) and keeps it in StartupValues.xml.
    /// </summary>
    public class frmCustomize : Form
    {
        static frmCustomize frm;

        frmCustomize()
        {
            InitializeComponent();
            rbDefault.Checked = Options.CustomSettings == CustomOptions.defaultOption;
            rbHide.Checked = Options.CustomSettings == CustomOptions.hideOption;
            rbCustom.Checked = Options.CustomSettings == CustomOptions.customOption;
            txtProductName.Text = Options.ProductName;
            txtTitle.Text = Options.ScoreBoardTitle;
            txtLogo.Text = Options.LogoPath;
            // Called directly so the text boxes start enabled or disabled to match the loaded
            // choice; setting Checked above raises CheckedChanged only when the value changes, so
            // rbCustom staying false would leave them enabled.
            rbCustom_CheckedChanged(null, null);
        }

        public static frmCustomize GetInstance()
        {
            if (frm == null) frm = new frmCustomize();
            return frm;
        }

        protected override void Dispose(bool disposing)
        {
            // Clearing the static field means a GetInstance after disposal builds a fresh form
            // rather than returning the disposed one, which would throw when shown again.
            frm = null;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void rbCustom_CheckedChanged(object sender, EventArgs e)
        {
            txtProductName.Enabled = txtTitle.Enabled = txtLogo.Enabled = btnLogo.Enabled = rbCustom.Checked;
        }

        private void btnLogo_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Pictures|*.jpg;*.jpeg;*.png;*.bmp;*.gif;*.tif;*.tiff;*.wmf|All files|*.*";
                if (ofd.ShowDialog(this) == DialogResult.OK) txtLogo.Text = ofd.FileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // rbCustom wins, then rbHide; with none checked (a CustomSettings value outside the
            // enum checks none) the choice falls back to defaultOption.
            Options.CustomSettings = rbCustom.Checked ? CustomOptions.customOption : rbHide.Checked ? CustomOptions.hideOption : CustomOptions.defaultOption;
            Options.LogoPath = txtLogo.Text;
            Options.ProductName = txtProductName.Text;
            Options.ScoreBoardTitle = txtTitle.Text;
            // PopulateStartupValues saves these two under ProductName and ScoreBoardTitle.
            Options.PrimaryScreenText = txtProductName.Text;
            Options.SecondaryScreenText = txtTitle.Text;
            this.DialogResult = DialogResult.OK;
        }

        #region Designer
        private System.ComponentModel.IContainer components = null;

        void InitializeComponent()
        {
            this.rbDefault = new RadioButton { Text = "Default logo, product name and title" };
            this.rbDefault.SetBounds(12, 12, 400, 24);
            this.rbHide = new RadioButton { Text = "Hide logo, product name and title" };
            this.rbHide.SetBounds(12, 40, 400, 24);
            this.rbCustom = new RadioButton { Text = "Custom:" };
            this.rbCustom.SetBounds(12, 68, 400, 24);
            this.rbCustom.CheckedChanged += new EventHandler(this.rbCustom_CheckedChanged);
            Label lblName = new Label { Text = "Product name" };
            lblName.SetBounds(32, 103, 100, 20);
            this.txtProductName = new TextBox();
            this.txtProductName.SetBounds(140, 100, 270, 24);
            Label lblTitle = new Label { Text = "Scoreboard title" };
            lblTitle.SetBounds(32, 135, 100, 20);
            this.txtTitle = new TextBox();
            this.txtTitle.SetBounds(140, 132, 270, 24);
            Label lblLogo = new Label { Text = "Logo file" };
            lblLogo.SetBounds(32, 167, 100, 20);
            this.txtLogo = new TextBox();
            this.txtLogo.SetBounds(140, 164, 224, 24);
            this.btnLogo = new Button { Text = "..." };
            this.btnLogo.SetBounds(370, 163, 40, 26);
            this.btnLogo.Click += new EventHandler(this.btnLogo_Click);
            this.btnOK = new Button { Text = "OK" };
            this.btnOK.SetBounds(254, 204, 75, 28);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            this.btnCancel.SetBounds(335, 204, 75, 28);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 244);
            this.Controls.AddRange(new Control[] { this.rbDefault, this.rbHide, this.rbCustom, lblName, this.txtProductName, lblTitle, this.txtTitle, lblLogo, this.txtLogo, this.btnLogo, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCustomize";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Customize";
        }

        private RadioButton rbDefault, rbHide, rbCustom;
        private TextBox txtProductName, txtTitle, txtLogo;
        private Button btnLogo, btnOK, btnCancel;
        #endregion
    }
}
