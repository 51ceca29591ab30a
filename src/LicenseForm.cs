/*
 * Lets the user see license status, activate a license key, or release this machine's seat. The
 * form is handed a LicenseManager, and Load reads its IsLicensed flag to choose a licensed view
 * (read-only key, name and email from the stored payload, Release button) or a trial view
 * (Activate button and instructions). Activation checks the key locally with LicenseValidator,
 * then posts it with the machine hash through LicenseService. On an OK reply, it validates the
 * returned blob through the manager before saving the key and license to settings. Release posts
 * the stored key, clears both settings and re-runs Initialize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvsaRel
{
    public class LicenseForm : Form
    {
        private LicenseManager _licenseManager;
        private IContainer components;
        private Label lblName;
        private Label lblStatus;
        private TextBox txtLicense;
        private Label lblLicense;
        private Button btnActivate;
        private RichTextBox rtbInstructions;
        private Label lblNameText;
        private Label lblLicenseEmail;
        private Button btnReleaseLicense;

        private readonly ToolTip toolTip = new ToolTip();

        public LicenseForm(LicenseManager licenseManager)
        {
            InitializeComponent();
            _licenseManager = licenseManager;
            // The instructions are RTF so the heading can be bold; the rich text box's link
            // detection makes the address clickable, which rtbInstructions_LinkClicked handles.
            rtbInstructions.Rtf = "{\\rtf1\\ansi\r\n\\b How to License:\\b0\\par\r\n1. Visit the website:  https://vendor.example/protractor\\par\r\n2. Purchase a license.\\par\r\n3. Paste the license key below and click 'Activate'.}";
        }

        private void LicenseForm_FormShown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs before the form is first shown, so the manager's IsLicensed must already be set;
        /// name and email are filled only when the payload decodes, but the licensed layout is
        /// applied either way.
        /// </summary>
        private void LicenseForm_Load(object sender, EventArgs e)
        {           
            if (_licenseManager.IsLicensed)
            {
                var payload = _licenseManager.GetLicensePayload();
                if (payload != null)
                {
                    // The key shown comes from settings, not from the decoded payload.
                    txtLicense.Text = Properties.Settings.Default.LicenseKey;
                    lblNameText.Text = payload.IssuedTo;
                    lblLicenseEmail.Text = payload.Email;
                }
                txtLicense.ReadOnly = true;
                btnActivate.Visible = false;
                btnActivate.Enabled = false;
                rtbInstructions.Visible = false;
                btnReleaseLicense.Visible = true;
                lblStatus.Text = $"Licensed ✔";
            }
            else
            {
                lblStatus.Text = "Trial Mode";

                // Hide Name fields for trial
                lblNameText.Visible = false;
                lblName.Visible = false;
                lblLicenseEmail.Visible = false;

                // Hide Release License button
                btnReleaseLicense.Visible = false;
            }
        }

        private async void btnActivate_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtLicense.Text))
                return;

            // Trimming and upper-casing sends pasted keys with spaces or lower case in one form,
            // both to the local check and to the server.
            string licenseBlob = txtLicense.Text.Trim().ToUpper();

            var valid = await LicenseValidator.ValidateLicenseKey(licenseBlob);
            if (valid)
            {
                // Send an activation request
                var req = new LicenseRequest
                {
                    productId = 0x1000,
                    machineId = LicenseValidator.MachineHash(),
                    licenseKey = licenseBlob
                };

                // The reply is not null here: SendRequestAsync turns transport, HTTP and parse
                // failures into a response with Result FAIL.
                var resp = await LicenseService.SendRequestAsync("https://vendor.example/license/license-product", req);

                // Only an OK reply carrying a license blob goes on; validating it through the
                // manager sets IsLicensed before anything is saved.
                if (resp.Result == "OK" && resp.license != null)
                {
                    string blob = resp.license;
                    if (_licenseManager.ValidateLicense(blob))
                    {
                        // The key saved is the one the server returns, and the blob goes under
                        // License, which Initialize reads on the next start.
                        Properties.Settings.Default.LicenseKey = resp.licenseKey;
                        Properties.Settings.Default.License = resp.license;
                        Properties.Settings.Default.Save();
                        MessageBox.Show("License successfully activated.");
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("License could not be validated.");
                    }
                }
                else if (resp.Result == "ERROR")
                {
                    if (resp.message != null && resp.message.Length > 0)
                        MessageBox.Show(resp.message);
                    else
                        MessageBox.Show("An unknown error occurred.");
                }
                else
                {
                    MessageBox.Show("An unkown error occurred.");
                }
            }
            else
            {
                MessageBox.Show("Invalid license key.");
            }
        }

        /// <summary>
        /// Opening through the shell lets the default browser handle the clicked link.
        /// </summary>
        private void rtbInstructions_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
            {
                FileName = e.LinkText,
                UseShellExecute = true
            });
        }

        /// <summary>
        /// Asks for confirmation, then posts the stored key and machine hash; only on OK are both
        /// settings cleared and saved and Initialize re-run, which with an empty License sets
        /// IsLicensed to false.
        /// </summary>
        private async void btnReleaseLicense_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show(
                "Are you sure you want to release this license seat?",
                "Confirm",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question
            );

            if (result == DialogResult.Yes)
            {
                var req = new LicenseRequest
                {
                    productId = 0x1000,
                    licenseKey = Properties.Settings.Default.LicenseKey,
                    machineId = LicenseValidator.MachineHash()
                };

                var resp = await LicenseService.SendRequestAsync("https://vendor.example/license/release-license", req);
                if (resp.Result == "OK")
                {
                    Properties.Settings.Default.LicenseKey = null;
                    Properties.Settings.Default.License = null;
                    Properties.Settings.Default.Save();

                    MessageBox.Show("Successfully released license seat.");
                    _licenseManager.Initialize();

                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    MessageBox.Show("Error releasing license seat.");
                }
            }
        }        

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls for both views are placed absolutely; Load hides whichever ones the current
        /// license state does not use.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LicenseForm));
            lblName = new Label();
            lblStatus = new Label();
            txtLicense = new TextBox();
            lblLicense = new Label();
            btnActivate = new Button();
            rtbInstructions = new RichTextBox();
            lblNameText = new Label();
            lblLicenseEmail = new Label();
            btnReleaseLicense = new Button();
            SuspendLayout();

            // lblName
            lblName.AutoSize = true;
            lblName.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblName.Location = new Point(11, 56);
            lblName.Name = "lblName";
            lblName.Size = new Size(115, 25);
            lblName.TabIndex = 0;
            lblName.Text = "Licensed To:";

            // lblStatus
            lblStatus.AutoSize = true;
            lblStatus.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblStatus.Location = new Point(12, 21);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(115, 25);
            lblStatus.TabIndex = 4;
            lblStatus.Text = "Status Label";

            // txtLicense
            txtLicense.Location = new Point(11, 198);
            txtLicense.Name = "txtLicense";
            txtLicense.Size = new Size(487, 31);
            txtLicense.TabIndex = 1;

            // lblLicense
            lblLicense.AutoSize = true;
            lblLicense.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblLicense.Location = new Point(12, 170);
            lblLicense.Name = "lblLicense";
            lblLicense.Size = new Size(116, 25);
            lblLicense.TabIndex = 10;
            lblLicense.Text = "License Key:";

            // btnActivate
            btnActivate.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnActivate.Location = new Point(504, 198);
            btnActivate.Name = "btnActivate";
            btnActivate.Size = new Size(112, 34);
            btnActivate.TabIndex = 11;
            btnActivate.Text = "Activate";
            btnActivate.UseVisualStyleBackColor = true;
            btnActivate.Click += btnActivate_Click;

            // rtbInstructions
            rtbInstructions.BackColor = SystemColors.Control;
            rtbInstructions.BorderStyle = BorderStyle.None;
            rtbInstructions.Location = new Point(19, 21);
            rtbInstructions.Name = "rtbInstructions";
            rtbInstructions.Size = new Size(425, 135);
            rtbInstructions.TabIndex = 12;
            rtbInstructions.Text = "";
            rtbInstructions.LinkClicked += rtbInstructions_LinkClicked;

            // lblNameText
            lblNameText.AutoSize = true;
            lblNameText.Location = new Point(19, 86);
            lblNameText.Name = "lblNameText";
            lblNameText.Size = new Size(59, 25);
            lblNameText.TabIndex = 13;
            lblNameText.Text = "label1";

            // lblLicenseEmail
            lblLicenseEmail.AutoSize = true;
            lblLicenseEmail.Location = new Point(19, 111);
            lblLicenseEmail.Name = "lblLicenseEmail";
            lblLicenseEmail.Size = new Size(59, 25);
            lblLicenseEmail.TabIndex = 16;
            lblLicenseEmail.Text = "label1";

            // btnReleaseLicense
            btnReleaseLicense.Location = new Point(225, 253);
            btnReleaseLicense.Name = "btnReleaseLicense";
            btnReleaseLicense.Size = new Size(189, 34);
            btnReleaseLicense.TabIndex = 17;
            btnReleaseLicense.Text = "Release License";
            btnReleaseLicense.UseVisualStyleBackColor = true;
            btnReleaseLicense.Click += btnReleaseLicense_Click;

            // Form
            AutoScaleDimensions = new SizeF(10F, 25F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(636, 299);
            Controls.Add(btnReleaseLicense);
            Controls.Add(lblLicenseEmail);
            Controls.Add(lblNameText);
            Controls.Add(rtbInstructions);
            Controls.Add(btnActivate);
            Controls.Add(lblLicense);
            Controls.Add(txtLicense);
            Controls.Add(lblStatus);
            Controls.Add(lblName);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LicenseForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "License";
            TopMost = true;
            Load += LicenseForm_Load;
            Shown += LicenseForm_FormShown;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
