namespace EvsaRel
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            lblFront = new System.Windows.Forms.Label();
            lblRight = new System.Windows.Forms.Label();
            lblBack = new System.Windows.Forms.Label();
            lblLeft = new System.Windows.Forms.Label();
            btnResetCompass = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            btnMenu = new System.Windows.Forms.Button();
            tbOpacity = new System.Windows.Forms.TrackBar();
            lblRoofPitch = new System.Windows.Forms.Label();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            alwaysOnTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            lockOpacityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            disableSWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            licenseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            checkForUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            picCompass = new System.Windows.Forms.PictureBox();
            panel2 = new System.Windows.Forms.Panel();
            lblTrialExpired = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tbOpacity).BeginInit();
            contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picCompass).BeginInit();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // lblFront
            // 
            lblFront.AutoSize = true;
            lblFront.Font = new System.Drawing.Font("Segoe UI", 9F);
            lblFront.Location = new System.Drawing.Point(2, 2);
            lblFront.Name = "lblFront";
            lblFront.Size = new System.Drawing.Size(25, 25);
            lblFront.TabIndex = 1;
            lblFront.Text = "F:";
            lblFront.Click += CopyLabel;
            // 
            // lblRight
            // 
            lblRight.AutoSize = true;
            lblRight.Font = new System.Drawing.Font("Segoe UI", 9F);
            lblRight.Location = new System.Drawing.Point(2, 69);
            lblRight.Name = "lblRight";
            lblRight.Size = new System.Drawing.Size(27, 25);
            lblRight.TabIndex = 2;
            lblRight.Text = "R:";
            lblRight.Click += CopyLabel;
            // 
            // lblBack
            // 
            lblBack.AutoSize = true;
            lblBack.Font = new System.Drawing.Font("Segoe UI", 9F);
            lblBack.Location = new System.Drawing.Point(2, 45);
            lblBack.Name = "lblBack";
            lblBack.Size = new System.Drawing.Size(26, 25);
            lblBack.TabIndex = 3;
            lblBack.Text = "B:";
            lblBack.Click += CopyLabel;
            // 
            // lblLeft
            // 
            lblLeft.AutoSize = true;
            lblLeft.Font = new System.Drawing.Font("Segoe UI", 9F);
            lblLeft.Location = new System.Drawing.Point(2, 24);
            lblLeft.Name = "lblLeft";
            lblLeft.Size = new System.Drawing.Size(24, 25);
            lblLeft.TabIndex = 4;
            lblLeft.Text = "L:";
            lblLeft.Click += CopyLabel;
            // 
            // btnResetCompass
            // 
            btnResetCompass.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnResetCompass.AutoSize = true;
            btnResetCompass.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnResetCompass.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            btnResetCompass.Image = Properties.Resources.up_arrow1;
            btnResetCompass.Location = new System.Drawing.Point(808, 10);
            btnResetCompass.MaximumSize = new System.Drawing.Size(51, 34);
            btnResetCompass.MinimumSize = new System.Drawing.Size(51, 34);
            btnResetCompass.Name = "btnResetCompass";
            btnResetCompass.Size = new System.Drawing.Size(51, 34);
            btnResetCompass.TabIndex = 6;
            btnResetCompass.UseVisualStyleBackColor = true;
            btnResetCompass.Click += btnResetCompass_Click;
            // 
            // panel1
            // 
            panel1.AutoSize = true;
            panel1.Controls.Add(label1);
            panel1.Controls.Add(btnMenu);
            panel1.Controls.Add(tbOpacity);
            panel1.Controls.Add(btnResetCompass);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(928, 51);
            panel1.TabIndex = 7;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(0, 12);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(73, 25);
            label1.TabIndex = 11;
            label1.Text = "Opacity";
            // 
            // btnMenu
            // 
            btnMenu.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnMenu.AutoSize = true;
            btnMenu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnMenu.Location = new System.Drawing.Point(866, 10);
            btnMenu.MaximumSize = new System.Drawing.Size(51, 34);
            btnMenu.MinimumSize = new System.Drawing.Size(51, 34);
            btnMenu.Name = "btnMenu";
            btnMenu.RightToLeft = System.Windows.Forms.RightToLeft.No;
            btnMenu.Size = new System.Drawing.Size(51, 34);
            btnMenu.TabIndex = 9;
            btnMenu.Text = "⋮";
            btnMenu.UseVisualStyleBackColor = true;
            btnMenu.Click += btnMenu_Click;
            // 
            // tbOpacity
            // 
            tbOpacity.AutoSize = false;
            tbOpacity.Location = new System.Drawing.Point(72, 10);
            tbOpacity.Maximum = 100;
            tbOpacity.Minimum = 20;
            tbOpacity.Name = "tbOpacity";
            tbOpacity.Size = new System.Drawing.Size(168, 38);
            tbOpacity.TabIndex = 10;
            tbOpacity.TickStyle = System.Windows.Forms.TickStyle.None;
            tbOpacity.Value = 20;
            tbOpacity.Scroll += tbOpacity_Scroll;
            // 
            // lblRoofPitch
            // 
            lblRoofPitch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblRoofPitch.AutoSize = true;
            lblRoofPitch.Font = new System.Drawing.Font("Segoe UI", 9F);
            lblRoofPitch.Location = new System.Drawing.Point(863, 3);
            lblRoofPitch.Name = "lblRoofPitch";
            lblRoofPitch.Size = new System.Drawing.Size(62, 25);
            lblRoofPitch.TabIndex = 7;
            lblRoofPitch.Text = "Angle:";
            lblRoofPitch.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { alwaysOnTopToolStripMenuItem, lockOpacityToolStripMenuItem, disableSWToolStripMenuItem, toolStripSeparator1, licenseMenuItem, toolStripSeparator2, helpToolStripMenuItem, checkForUpdateToolStripMenuItem, aboutMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.ShowCheckMargin = true;
            contextMenuStrip1.ShowImageMargin = false;
            contextMenuStrip1.Size = new System.Drawing.Size(245, 240);
            // 
            // alwaysOnTopToolStripMenuItem
            // 
            alwaysOnTopToolStripMenuItem.CheckOnClick = true;
            alwaysOnTopToolStripMenuItem.Name = "alwaysOnTopToolStripMenuItem";
            alwaysOnTopToolStripMenuItem.Size = new System.Drawing.Size(244, 32);
            alwaysOnTopToolStripMenuItem.Text = "Always on Top";
            alwaysOnTopToolStripMenuItem.CheckedChanged += alwaysOnTopToolStripMenuItem_CheckedChanged;
            // 
            // lockOpacityToolStripMenuItem
            // 
            lockOpacityToolStripMenuItem.CheckOnClick = true;
            lockOpacityToolStripMenuItem.Name = "lockOpacityToolStripMenuItem";
            lockOpacityToolStripMenuItem.Size = new System.Drawing.Size(244, 32);
            lockOpacityToolStripMenuItem.Text = "Lock Opacity";
            lockOpacityToolStripMenuItem.CheckedChanged += LockOpacityToolStripMenuItem_CheckedChanged;
            // 
            // disableSWToolStripMenuItem
            // 
            disableSWToolStripMenuItem.CheckOnClick = true;
            disableSWToolStripMenuItem.Name = "disableSWToolStripMenuItem";
            disableSWToolStripMenuItem.Size = new System.Drawing.Size(244, 32);
            disableSWToolStripMenuItem.Text = "Disable Scroll Wheel";
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(241, 6);
            // 
            // licenseMenuItem
            // 
            licenseMenuItem.Name = "licenseMenuItem";
            licenseMenuItem.Size = new System.Drawing.Size(244, 32);
            licenseMenuItem.Text = "License";
            licenseMenuItem.Click += licenseMenuItem_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(241, 6);
            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new System.Drawing.Size(244, 32);
            helpToolStripMenuItem.Text = "Help";
            helpToolStripMenuItem.Click += helpToolStripMenuItem_Click;
            // 
            // checkForUpdateToolStripMenuItem
            // 
            checkForUpdateToolStripMenuItem.Name = "checkForUpdateToolStripMenuItem";
            checkForUpdateToolStripMenuItem.Size = new System.Drawing.Size(244, 32);
            checkForUpdateToolStripMenuItem.Text = "Check for Update";
            checkForUpdateToolStripMenuItem.Click += checkForUpdateToolStripMenuItem_Click;
            // 
            // aboutMenuItem
            // 
            aboutMenuItem.Name = "aboutMenuItem";
            aboutMenuItem.Size = new System.Drawing.Size(244, 32);
            aboutMenuItem.Text = "About";
            aboutMenuItem.Click += aboutMenuItem_Click;
            // 
            // picCompass
            // 
            picCompass.Dock = System.Windows.Forms.DockStyle.Fill;
            picCompass.Location = new System.Drawing.Point(0, 0);
            picCompass.MinimumSize = new System.Drawing.Size(210, 180);
            picCompass.Name = "picCompass";
            picCompass.Size = new System.Drawing.Size(928, 661);
            picCompass.TabIndex = 0;
            picCompass.TabStop = false;
            picCompass.Paint += picCompass_Paint;
            picCompass.MouseDown += picCompass_MouseDown;
            picCompass.MouseMove += picCompass_MouseMove;
            picCompass.MouseUp += picCompass_MouseUp;
            picCompass.Resize += picCompass_Resize;
            // 
            // panel2
            // 
            panel2.Controls.Add(lblRoofPitch);
            panel2.Controls.Add(lblTrialExpired);
            panel2.Controls.Add(lblRight);
            panel2.Controls.Add(lblBack);
            panel2.Controls.Add(lblLeft);
            panel2.Controls.Add(lblFront);
            panel2.Controls.Add(picCompass);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 51);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(928, 661);
            panel2.TabIndex = 8;
            // 
            // lblTrialExpired
            // 
            lblTrialExpired.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblTrialExpired.AutoSize = true;
            lblTrialExpired.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            lblTrialExpired.Location = new System.Drawing.Point(718, 2);
            lblTrialExpired.Name = "lblTrialExpired";
            lblTrialExpired.Size = new System.Drawing.Size(141, 25);
            lblTrialExpired.TabIndex = 8;
            lblTrialExpired.Text = "Trial has expired.";
            lblTrialExpired.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblTrialExpired.Visible = false;
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(928, 712);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "Form1";
            Text = "Protractor";
            FormClosing += Form1_FormClosing;
            Load += Form1_Load;
            Shown += Form1_Shown;
            SizeChanged += Form1_SizeChanged;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)tbOpacity).EndInit();
            contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picCompass).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label lblFront;
        private System.Windows.Forms.Label lblRight;
        private System.Windows.Forms.Label lblBack;
        private System.Windows.Forms.Label lblLeft;
        private System.Windows.Forms.Button btnResetCompass;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblRoofPitch;
        private System.Windows.Forms.Button btnMenu;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem licenseMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.TrackBar tbOpacity;
        private System.Windows.Forms.PictureBox picCompass;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripMenuItem alwaysOnTopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lockOpacityToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem disableSWToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.Label lblTrialExpired;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdateToolStripMenuItem;
    }
}
