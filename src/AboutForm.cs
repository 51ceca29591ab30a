/*
 * Builds a fixed About dialog in code that shows the name and UpdateService's assembly version.
 * Its Close button is also the Accept button, so pressing Enter closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvsaRel
{
    /// <summary>
    /// Small fixed dialog with the program's name and assembly version; built in code like
    /// HelpForm.
    /// </summary>
    public class AboutForm : Form
    {
        private Label lblTitle;
        private Label lblVersion;
        private Button btnClose;

        public AboutForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblTitle = new Label();
            lblVersion = new Label();
            btnClose = new Button();
            SuspendLayout();

            // lblTitle
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            lblTitle.Location = new Point(12, 12);
            lblTitle.Name = "lblTitle";
            lblTitle.Text = "EvsaRel";

            // lblVersion
            lblVersion.AutoSize = true;
            lblVersion.Location = new Point(14, 56);
            lblVersion.Name = "lblVersion";
            lblVersion.Text = $"Version {UpdateService.CurrentVersion}";

            // btnClose
            btnClose.AutoSize = true;
            btnClose.Location = new Point(200, 90);
            btnClose.Name = "btnClose";
            btnClose.Text = "Close";
            btnClose.Click += btnClose_Click;

            // Form
            this.AcceptButton = btnClose;
            this.ClientSize = new Size(300, 130);
            this.Controls.Add(lblTitle);
            this.Controls.Add(lblVersion);
            this.Controls.Add(btnClose);
            this.Font = new Font("Segoe UI", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";

            ResumeLayout(false);
            PerformLayout();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
