/*
 * Shows a fixed-size, read-only help dialog whose text is built in code. The constructor builds
 * the controls first, then LoadHelpText fills the rich text box through AppendHeading,
 * AppendParagraph and AppendBullet. Each helper sets the selection font and colour before
 * appending, so the new text takes that style. _firstHeading is shared across those calls, so
 * heading spacing depends on call order. When the form is shown, the caret is moved back to the
 * start so the text opens at its first line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvsaRel
{
    public class HelpForm : Form
    {
        private Label lblTitle;
        private RichTextBox rtbHelp;
        private Button btnClose;
        private TableLayoutPanel layout;
        private FlowLayoutPanel buttonPanel;

        /// <summary>
        /// Cleared by the first AppendHeading call so only later headings get a leading blank line;
        /// it is never set back to true, so a second LoadHelpText call would also put a blank line
        /// before its first heading.
        /// </summary>
        private bool _firstHeading = true;

        public HelpForm()
        {
            InitializeComponent();
            LoadHelpText();

            // Appending text leaves the caret after the last line; resetting the selection to 0
            // and scrolling to it on Shown, once the control has its final size, puts the view at
            // the top.
            this.Shown += (s, e) =>
            {
                if (rtbHelp != null)
                {
                    rtbHelp.SelectionStart = 0;
                    rtbHelp.SelectionLength = 0;
                    rtbHelp.ScrollToCaret();
                }
            };
        }

        /// <summary>
        /// Builds a three-row table: the title and button rows size to their content, and the
        /// middle row takes 100 percent of the remaining height, so the text box fills the space
        /// and Close stays at the bottom; AcceptButton makes Enter close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            layout = new TableLayoutPanel();
            lblTitle = new Label();
            rtbHelp = new RichTextBox();
            buttonPanel = new FlowLayoutPanel();
            btnClose = new Button();

            layout.SuspendLayout();
            buttonPanel.SuspendLayout();
            SuspendLayout();

            // layout
            layout.ColumnCount = 1;
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            layout.Controls.Add(lblTitle, 0, 0);
            layout.Controls.Add(rtbHelp, 0, 1);
            layout.Controls.Add(buttonPanel, 0, 2);
            layout.Dock = DockStyle.Fill;
            layout.Location = new Point(0, 0);
            layout.Name = "layout";
            layout.Padding = new Padding(12);
            layout.RowCount = 3;
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            layout.RowStyles.Add(new RowStyle());
            layout.Size = new Size(700, 520);
            layout.TabIndex = 0;

            // lblTitle
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            lblTitle.Location = new Point(12, 12);
            lblTitle.Margin = new Padding(0, 0, 0, 10);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(333, 38);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "EvsaRel Help";

            // rtbHelp
            rtbHelp.BackColor = SystemColors.Window;
            rtbHelp.BorderStyle = BorderStyle.FixedSingle;
            rtbHelp.Dock = DockStyle.Fill;
            rtbHelp.Location = new Point(12, 60);
            rtbHelp.Margin = new Padding(0, 0, 0, 10);
            rtbHelp.Name = "rtbHelp";
            rtbHelp.ReadOnly = true;
            rtbHelp.ScrollBars = RichTextBoxScrollBars.Vertical;
            rtbHelp.Text = "";
            rtbHelp.Size = new Size(676, 389);
            rtbHelp.TabIndex = 1;

            // buttonPanel
            buttonPanel.AutoSize = true;
            buttonPanel.Controls.Add(btnClose);
            buttonPanel.Dock = DockStyle.Fill;
            buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonPanel.Location = new Point(12, 459);
            buttonPanel.Margin = new Padding(0);
            buttonPanel.Name = "buttonPanel";
            buttonPanel.Size = new Size(676, 49);
            buttonPanel.TabIndex = 2;
            buttonPanel.WrapContents = false;

            // btnClose
            btnClose.AutoSize = true;
            btnClose.Location = new Point(588, 3);
            btnClose.Name = "btnClose";
            btnClose.Padding = new Padding(10, 4, 10, 4);
            btnClose.Size = new Size(85, 43);
            btnClose.TabIndex = 0;
            btnClose.Text = "Close";
            btnClose.Click += btnClose_Click;

            // Form
            this.AcceptButton = btnClose;
            this.ClientSize = new Size(700, 520);
            this.Controls.Add(layout);
            this.Font = new Font("Segoe UI", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Help";

            layout.ResumeLayout(false);
            layout.PerformLayout();
            buttonPanel.ResumeLayout(false);
            buttonPanel.PerformLayout();
            ResumeLayout(false);
        }

        private void LoadHelpText()
        {
            // Sections appear in the order of these calls, since every helper appends at the end
            // of the existing text.
            rtbHelp.Clear();

            AppendHeading("What this tool does");
            AppendParagraph("EvsaRel is an on-screen measuring tool that helps you determine building orientation, roof angle, and roof pitch directly from plans or other on-screen drawings.");

            AppendHeading("Basic use");
            AppendBullet("Use the right mouse button to rotate the protractor.");
            AppendBullet("Left-click to set the orientation of the front of the building or to set the angle of a roof, etc.");
            AppendBullet("Use the mouse scroll wheel or the on-screen slider to change the screen's opacity.");
            AppendBullet("Click the up arrow button to reset the default north position.");

            AppendHeading("Menu options");
            AppendBullet("Lock Opacity: Prevents the opacity from being changed.");
            AppendBullet("Always on Top: Keeps the application in the foreground above other windows.");
            AppendBullet("Disable Scroll Wheel: Prevents the mouse wheel from changing the opacity.");

            AppendHeading("Displayed information");
            AppendBullet("The angle and/or pitch are displayed in the upper right-hand corner.");
            AppendBullet("The semicircle between the east or west line and the blue directional line shows which angle is currently being measured.");
            AppendBullet("The upper left-hand side of the screen shows the different orientations according to the direction of the compass and the orientation of the blue line: front, left, back, and right.");

            AppendHeading("Tips");
            AppendBullet("Rotate the protractor first so it lines up with the drawing.");
            AppendBullet("Then left-click to place the blue directional line where you want to measure.");
            AppendBullet("Adjust opacity as needed so you can see both the protractor and the drawing underneath it.");
        }

        /// <summary>
        /// Each heading gets one blank line after it, and every heading but the first one before
        /// it; after a bullet list that gives one blank line, after a paragraph's own blank line it
        /// gives two.
        /// </summary>
        private void AppendHeading(string text)
        {
            // Add extra spacing before each heading except the first
            if (!_firstHeading)
            {
                rtbHelp.AppendText(Environment.NewLine);
            }
            _firstHeading = false;

            // With no text selected, the selection font and colour become the style of the text
            // appended next.
            rtbHelp.SelectionFont = new Font("Segoe UI", 10F, FontStyle.Bold);
            rtbHelp.SelectionColor = Color.Black;
            rtbHelp.AppendText(text + Environment.NewLine);

            // still add an extra blank line after heading
            rtbHelp.AppendText(Environment.NewLine);
        }

        private void AppendParagraph(string text)
        {
            rtbHelp.SelectionFont = new Font("Segoe UI", 9F, FontStyle.Regular);
            rtbHelp.SelectionColor = Color.Black;
            rtbHelp.AppendText(text + Environment.NewLine);

            // add a blank line after each paragraph
            rtbHelp.AppendText(Environment.NewLine);
        }

        private void AppendBullet(string text)
        {
            rtbHelp.SelectionFont = new Font("Segoe UI", 9F, FontStyle.Regular);
            rtbHelp.SelectionColor = Color.Black;
            rtbHelp.AppendText("• " + text + Environment.NewLine);
            // no extra line here: the whole block is grouped,
            // and the outer AppendHeading/AppendParagraph create space around it
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
