/*
 * Shows the program's name, version, build text and home page in a fixed dialog. Its OK button is
 * both the accept and the cancel button, so Enter and Esc both close it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NsCommon;

namespace SmartVuEC
{
    /// <summary>
    /// The program's name, version and home page.
    /// </summary>
    public partial class frmAbout : Form
    {
        private Label lblProduct;
        private Label lblVersion;
        private Label lblCompiled;
        private LinkLabel lnkHomePage;
        private Button cmdOK;

        public frmAbout()
        {
            InitializeComponent();
            // These are set after InitializeComponent, so they replace whatever the resources put
            // in these labels.
            lblProduct.Text = Application.ProductName;
            lblVersion.Text = "Version " + Common.VersionNumber;
            lblCompiled.Text = Common.VersionDateCompiled();
            lnkHomePage.Text = Common.sHomePageURL;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmAbout));
            this.lblProduct = new Label();
            this.lblVersion = new Label();
            this.lblCompiled = new Label();
            this.lnkHomePage = new LinkLabel();
            this.cmdOK = new Button();
            this.SuspendLayout();
            this.lblProduct.Name = "lblProduct";
            componentResourceManager.ApplyResources(this.lblProduct, "lblProduct");
            this.lblVersion.Name = "lblVersion";
            componentResourceManager.ApplyResources(this.lblVersion, "lblVersion");
            this.lblCompiled.Name = "lblCompiled";
            componentResourceManager.ApplyResources(this.lblCompiled, "lblCompiled");
            this.lnkHomePage.Name = "lnkHomePage";
            componentResourceManager.ApplyResources(this.lnkHomePage, "lnkHomePage");
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.DialogResult = DialogResult.OK;
            componentResourceManager.ApplyResources(this.cmdOK, "cmdOK");
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdOK;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblCompiled);
            this.Controls.Add(this.lnkHomePage);
            this.Controls.Add(this.cmdOK);
            this.Name = "frmAbout";
            componentResourceManager.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
    }
}
