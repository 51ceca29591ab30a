/*
 * Draws a protractor-style compass: a rotatable dial image, a draggable front bearing line and a
 * pitch arc. It reports the relative front, left, back and right bearings, plus the angle between
 * the front line and the nearer of two dial reference directions, both in degrees and as an x/12
 * pitch. The left mouse button moves frontBearingDeg and the right button rotates dialRotationDeg.
 * Each change calls UpdateLabels and invalidates picCompass, whose Paint handler recomputes the
 * center and radius that the mouse-angle math reuses. Window size, opacity, topmost and menu
 * toggles are loaded from application settings in the constructor and saved on closing. A license
 * state check can disable dial rotation and the angle label.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using EvsaRel.Properties;

namespace EvsaRel
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Windows sends this message while a border is being dragged; its LParam points to a RECT
        /// holding the proposed window bounds, which WndProc rewrites.
        /// </summary>
        private const int WM_SIZING = 0x0214;

        private readonly Pen pitchPen = new(Color.LimeGreen, 3);
        private readonly Pen frontPen = new(Color.DeepSkyBlue, 3);
        private readonly ToolTip toolTip = new();
        readonly System.Windows.Forms.Timer licenseTimer = new();
        readonly LicenseManager licenseManager = new();
        /// <summary>
        /// Dial rotation in degrees, clockwise, kept in [0, 360) by the mouse handlers and reset to
        /// 0 by the reset button and by an expired trial.
        /// </summary>
        private float dialRotationDeg = 0;
        private bool rotatingDial = false;
        /// <summary>
        /// Mouse angle and dial rotation captured on right-button down, so rotation follows the
        /// drag relative to where it started instead of jumping to the pointer.
        /// </summary>
        private float startMouseAngle;
        private float startDialRotation;
        /// <summary>
        /// Bearing of the front line in degrees clockwise from the top of the picture box, the same
        /// convention GetMouseAngle returns.
        /// </summary>
        private float frontBearingDeg = 70.0f;
        private bool draggingFront = false;
        private Bitmap compassBaseImage;
        /// <summary>
        /// Center and radius are written by picCompass_Paint and read by GetMouseAngle and the draw
        /// helpers, so they reflect the size at the last paint.
        /// </summary>
        private PointF center;
        private float radius;

        public Form1()
        {
            InitializeComponent();
            compassBaseImage = new Bitmap(Properties.Resources.compassDial);

            this.DoubleBuffered = true;

            int minSize = 400;
            int maxSize = 1200;

            MinimumSize = new Size(minSize, minSize);
            MaximumSize = new Size(maxSize, maxSize);

            // Both dimensions come from the saved FormWidth, so the window always starts square,
            // matching the square shape WndProc enforces while resizing.
            Size = new Size(Properties.Settings.Default.FormWidth, Properties.Settings.Default.FormWidth);

            toolTip.SetToolTip(btnResetCompass, "Reset compass direction");
            toolTip.SetToolTip(btnMenu, "Application options");
            toolTip.SetToolTip(tbOpacity, "Adjust window opacity");

            lockOpacityToolStripMenuItem.Checked = Properties.Settings.Default.LockedOpacity;

            var userOpacity = Properties.Settings.Default.Opacity;
            // Saved opacity below 0.5 is raised to 0.5 at startup, even though the trackbar and
            // wheel allow values down to 0.2 during a session.
            if (userOpacity < 0.5)
            {
                userOpacity = 0.5;
            }
            Opacity = userOpacity;

            alwaysOnTopToolStripMenuItem.Checked = Properties.Settings.Default.OnTop;
            TopMost = alwaysOnTopToolStripMenuItem.Checked;
            disableSWToolStripMenuItem.Checked = Properties.Settings.Default.DisableScrollWheel;

            // License initialization
            licenseManager.Initialize();
            // While unlicensed, the timer repeats the indicator check every interval;
            // HandleLicenseIndicators stops it once a license is present.
            if (!licenseManager.IsLicensed)
            {
                TrialManager.IsTrialValid();

                // timer for license check
                licenseTimer.Interval = 3600000; // one hr
                licenseTimer.Tick += (s, ev) => { HandleLicenseIndicators(); };
                licenseTimer.Start();
            }

            // Syncs the trackbar to the clamped opacity, e.g. 0.5 becomes 50, which lies inside
            // the trackbar range of 20 to 100.
            tbOpacity.Value = (int)(Opacity * 100);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Resets the bearing to the same 70 degrees as the field initializer, then redraws and
            // refreshes every label.
            frontBearingDeg = 70.0f;
            picCompass.Invalidate();
            UpdateLabels();
        }

        protected override void WndProc(ref Message m)
        {
            // Forces a square window during a border drag by shrinking the longer side to the
            // shorter one while Left and Top stay fixed; a proposed 900 by 700 becomes 700 by 700.
            // The edited RECT is written back before base processing, so Windows applies the
            // adjusted bounds.
            if (m.Msg == WM_SIZING)
            {
                var r = (RECT)Marshal.PtrToStructure(m.LParam, typeof(RECT));
                int width = r.Right - r.Left;
                int height = r.Bottom - r.Top;
                int size = Math.Min(width, height);

                r.Right = r.Left + size;
                r.Bottom = r.Top + size;

                Marshal.StructureToPtr(r, m.LParam, true);
            }

            base.WndProc(ref m);
        }

        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            picCompass.Invalidate();
            UpdateLabels();
        }

        private float CalculateRoofPitch()
        {
            // The dial reference directions are 90 and 270 degrees past its rotation. With
            // rotation 0 and front at 70, the differences are 20 and 160, so the angle is 20. The
            // result always lies in 0 to 90.
            float relativeFront = (dialRotationDeg + 90f) % 360f;
            float relativeBack = (dialRotationDeg + 270f) % 360f;
            float diffFront = Math.Abs(AngleDiff(frontBearingDeg, relativeFront));
            float diffBack = Math.Abs(AngleDiff(frontBearingDeg, relativeBack));
            return Math.Min(diffFront, diffBack);
        }

        private string PitchToX12(float pitchDeg, int decimals = 0)
        {
            // Pitch is rise over a run of 12, tan(angle) times 12: 20 degrees gives about 4.37/12
            // with two decimals, and 45 degrees gives 12.00/12; 90 or more and 0 or less get words
            // instead because the tangent would be unbounded or zero.
            if (pitchDeg >= 90f)
            {
                return "Vertical";
            }
            else if (pitchDeg <= 0)
            {
                return "Flat";
            }
            else
            {
                double value = Math.Round(Math.Tan(pitchDeg * Math.PI / 180.0) * 12, decimals);
                string format = $"F{decimals}";
                return value.ToString(format) + "/12";
            }
        }

        private void UpdatePitchLabel()
        {
            float pitch = CalculateRoofPitch();
            // NaN can only come from NaN angles, for example from a zero-size picture box; the
            // label then shows N/A and keeps its old tooltip.
            if (!float.IsNaN(pitch))
            {
                string pitchX12 = PitchToX12(pitch, 2);
                lblRoofPitch.Text = $"A: {pitch:F1}° ({pitchX12})";
                toolTip.SetToolTip(lblRoofPitch, $"Angle: {pitch:F1}° Pitch: {pitchX12}");
            }
            else
            {
                lblRoofPitch.Text = "Angle: N/A";
            }

            // The label width changes with its text under AutoSize, so it is repositioned after
            // every text update.
            PositionTopRightLabel(lblRoofPitch, 2, 2);
        }

        private async void CopyLabel(object sender, EventArgs e)
        {
            if (sender is Label lbl)
            {
                // Copies only the value after the first colon, without the degree sign: "F: 70°"
                // puts "70" on the clipboard, and "A: 20.0° (4.37/12)" puts "20.0 (4.37/12)". Text
                // without a colon copies nothing.
                int valueStart = lbl.Text.IndexOf(':');

                // Clipboard only stores a single value, no label.
                if (valueStart >= 0)
                {
                    Clipboard.SetText(lbl.Text.Substring(valueStart + 1).Trim().Replace("°", ""));

                    toolTip.Show("Copied!", lbl, 0, -30, 500);

                    Color original = lbl.ForeColor;
                    lbl.ForeColor = Color.Green;

                    // The await resumes on the UI thread, so restoring the colour after half a
                    // second touches the label from the thread that owns it.
                    await Task.Delay(500);
                    lbl.ForeColor = original;
                }
            }
        }

        private float GetMouseAngle(Point p)
        {
            float dx = p.X - center.X;
            float dy = p.Y - center.Y;
            // Screen Y grows downward, so Atan2 gives -90 for a point straight above the center.
            // Adding 90 makes that 0, and a point to the right becomes 90, giving clockwise
            // bearings from the top. The extra 360 keeps the value positive before the modulo.
            return ((float)(Math.Atan2(dy, dx) * 180.0 / Math.PI) + 90f + 360f) % 360f;
        }

        private void DrawFrontVector(Graphics g)
        {
            float rad = frontBearingDeg * (float)(Math.PI / 180);
            float len = radius * 0.9f;
            // Sine for X and negative cosine for Y turn a clockwise-from-top bearing into screen
            // coordinates; the line stops at 90 percent of the radius.
            float x2 = center.X + len * (float)Math.Sin(rad);
            float y2 = center.Y - len * (float)Math.Cos(rad);
            g.DrawLine(frontPen, center.X, center.Y, x2, y2);
        }

        private void DrawCompassDial(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;

            Rectangle rect = new Rectangle(
                (int)(center.X - radius),
                (int)(center.Y - radius),
                (int)(radius * 2),
                (int)(radius * 2)
            );

            // Rotates about the center by shifting the origin there, rotating and shifting back.
            // The transform is reset afterwards so the front line and arc drawn next are not
            // rotated with the dial.
            g.TranslateTransform(center.X, center.Y);
            g.RotateTransform(dialRotationDeg);
            g.TranslateTransform(-center.X, -center.Y);
            g.DrawImage(compassBaseImage, rect);
            g.ResetTransform();
        }

        private static float AngleDiff(float a, float b)
        {
            // Signed shortest difference a minus b, in [-180, 180): AngleDiff(70, 90) is ((70 - 90
            // + 540) % 360) - 180 = -20. The +540 keeps the dividend positive for inputs in [0,
            // 360), because C# % keeps the sign of a negative left operand.
            return ((a - b + 540f) % 360f) - 180f;
        }

        public static void SafeDrawArc(Graphics g, Pen pen, RectangleF rect, float startAngle, float sweepAngle)
        {
            // Invalid pens, empty rectangles or non-finite angles are skipped silently, and
            // argument or out-of-memory exceptions from GDI+ are swallowed, so a bad frame draws
            // no arc instead of failing the paint.
            if (g == null || pen == null) return;
            if (rect.Width <= 0 || rect.Height <= 0) return;
            if (float.IsNaN(startAngle) || float.IsInfinity(startAngle)) return;
            if (float.IsNaN(sweepAngle) || float.IsInfinity(sweepAngle)) return;

            try
            {
                g.DrawArc(pen, rect, startAngle, sweepAngle);
            }
            catch (ArgumentException)
            {
            }
            catch (OutOfMemoryException)
            {
            }
        }

        private void DrawPitchArc(Graphics g)
        {
            // Width / 2 is integer division before scaling, so a 928 pixel box gives 464 * 0.25 =
            // 116 pixels of arc radius.
            float pitchArcRadius = (picCompass.Width / 2) * 0.25f;
            float relativeFront = dialRotationDeg + 90f;
            float relativeBack = dialRotationDeg + 270f;

            relativeFront = (relativeFront + 360f) % 360f;
            relativeBack = (relativeBack + 360f) % 360f;

            float diff = Math.Abs(AngleDiff(frontBearingDeg, relativeFront));
            float diff180 = Math.Abs(AngleDiff(frontBearingDeg, relativeBack));
            // Picks whichever dial reference direction is closer to the front line, the same
            // choice CalculateRoofPitch makes, so the arc spans exactly the angle shown in the
            // label.
            float referenceAngle = diff < diff180 ? relativeFront : relativeBack;

            float arcSweep = AngleDiff(frontBearingDeg, referenceAngle);
            // Arcs under one degree are not drawn at all.
            if (Math.Abs(arcSweep) < 1f) return;

            // GDI+ measures arc angles clockwise from the positive X axis, so subtracting 90
            // converts from the top-based bearings. With reference 90 and front 70, the arc starts
            // at 0 and sweeps -20, ending on the front line.
            float arcStart = referenceAngle - 90;
            var pitchRect = new Rectangle(
                (int)(center.X - pitchArcRadius),
                (int)(center.Y - pitchArcRadius),
                (int)(pitchArcRadius * 2),
                (int)(pitchArcRadius * 2)
            );

            SafeDrawArc(g, pitchPen, pitchRect, arcStart, arcSweep);
        }

        private void picCompass_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // These values are stored for GetMouseAngle as well as used here; drawing order puts
            // the dial underneath the line and the arc.
            center = new PointF(picCompass.Width / 2f, picCompass.Height / 2f);
            radius = Math.Min(picCompass.Width, picCompass.Height) / 2f;

            DrawCompassDial(g);
            DrawFrontVector(g);
            DrawPitchArc(g);
        }

        /// <summary>
        /// Front bearing measured against the dial: front 70 with dial rotation 30 gives 40, and
        /// front 10 with rotation 30 gives 340 after the +360.
        /// </summary>
        private float RelativeFront() => (frontBearingDeg - dialRotationDeg + 360f) % 360f;

        private static int RoundDeg(float deg) =>
            (int)Math.Round(deg, MidpointRounding.AwayFromZero);

        private static string BearingToCompass8(float bearing)
        {
            // Eight 45 degree sectors centred on each point. Values of 360 or more and small
            // negatives fall into N through the first test, so "?" is reached only for NaN.
            if (bearing >= 337.5f || bearing < 22.5f) return "N";
            if (bearing >= 22.5f && bearing < 67.5f) return "NE";
            if (bearing >= 67.5f && bearing < 112.5f) return "E";
            if (bearing >= 112.5f && bearing < 157.5f) return "SE";
            if (bearing >= 157.5f && bearing < 202.5f) return "S";
            if (bearing >= 202.5f && bearing < 247.5f) return "SW";
            if (bearing >= 247.5f && bearing < 292.5f) return "W";
            if (bearing >= 292.5f && bearing < 337.5f) return "NW";
            return "?";
        }

        private void PositionTopRightLabel(Label lbl, int rightMargin, int topMargin)
        {
            lbl.Left = ClientSize.Width - rightMargin - lbl.Width;
            lbl.Top = topMargin;
        }

        private void UpdateLabels()
        {
            float rel = RelativeFront();

            // Rounding happens before the modulo, so 359.6 rounds to 360 and displays as 0. With
            // rel 70 the labels read F 70, L 160, B 250, R 340; the tooltips' compass points use
            // the unrounded angles.
            float front = RoundDeg(rel) % 360;
            float left = RoundDeg(rel + 90f) % 360;
            float back = RoundDeg(rel + 180f) % 360;
            float right = RoundDeg(rel + 270f) % 360;

            toolTip.SetToolTip(lblFront, $"Front: {front}° Direction: {BearingToCompass8(rel)}");
            toolTip.SetToolTip(lblLeft, $"Left: {left}° Direction: {BearingToCompass8((rel + 90f) % 360f)}");
            toolTip.SetToolTip(lblBack, $"Back: {back}° Direction: {BearingToCompass8((rel + 180f) % 360f)}");
            toolTip.SetToolTip(lblRight, $"Right: {right}° Direction: {BearingToCompass8((rel + 270f) % 360f)}");

            lblFront.Text = $"F: {front}°";
            lblLeft.Text = $"L: {left}°";
            lblBack.Text = $"B: {back}°";
            lblRight.Text = $"R: {right}°";

            UpdatePitchLabel();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            // Either menu toggle turns the wheel into a no-op for opacity; the base handler has
            // already run.
            if (lockOpacityToolStripMenuItem.Checked || disableSWToolStripMenuItem.Checked)
            {
                return;
            }

            // Steps of 5 percent are clamped to the trackbar range of 20 to 100. Opacity is
            // assigned here directly and not left to tbOpacity_Scroll.
            int value = tbOpacity.Value + (e.Delta > 0 ? 5 : -5);
            value = Math.Max(tbOpacity.Minimum, Math.Min(tbOpacity.Maximum, value));

            tbOpacity.Value = value;
            Opacity = value / 100.0;
        }

        private void picCompass_MouseDown(object sender, MouseEventArgs e)
        {
            // A left press moves the front line to the pointer at once, not only on the first
            // move, and starts dragging.
            if (e.Button == MouseButtons.Left)
            {
                draggingFront = true;
                frontBearingDeg = GetMouseAngle(e.Location);
                picCompass.Invalidate();
                UpdateLabels();
            }

            // Rotation starts only while canRotateDial is true. The starting angles are recorded
            // so a drag from mouse angle 30 to 50 with the dial at 10 sets the dial to 30.
            if (e.Button == MouseButtons.Right && canRotateDial)
            {
                rotatingDial = true;
                startMouseAngle = GetMouseAngle(e.Location);
                startDialRotation = dialRotationDeg;
            }
        }

        /// <summary>
        /// Cleared by HandleLicenseIndicators when no trial days remain and set again once
        /// licensed; checked only when a right-button drag begins.
        /// </summary>
        bool canRotateDial = true;

        private void picCompass_MouseMove(object sender, MouseEventArgs e)
        {
            // Both branches can run in one move if both buttons are held, rotating the dial and
            // moving the front line together.
            if (rotatingDial)
            {
                float currentAngle = GetMouseAngle(e.Location);
                float delta = currentAngle - startMouseAngle;
                // Adding 360 before the modulo keeps the rotation in [0, 360) when the drag delta
                // is negative.
                dialRotationDeg = (startDialRotation + delta + 360f) % 360f;

                UpdateLabels();
                picCompass.Invalidate();
            }

            if (draggingFront)
            {
                frontBearingDeg = GetMouseAngle(e.Location);
                UpdateLabels();
                picCompass.Invalidate();
            }
        }

        private void picCompass_MouseUp(object sender, MouseEventArgs e)
        {
            // Each button clears only its own drag flag, so releasing one button leaves the other
            // drag active.
            if (e.Button == MouseButtons.Right)
            {
                rotatingDial = false;
            }

            if (e.Button == MouseButtons.Left)
            {
                draggingFront = false;
            }
        }

        private void picCompass_Resize(object sender, EventArgs e)
        {
            picCompass.Invalidate();
        }

        private void btnResetCompass_Click(object sender, EventArgs e)
        {
            dialRotationDeg = 0;
            UpdateLabels();
            picCompass.Invalidate();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The bitmap and pens are used by every paint, so they are released only after the
            // form has closed.
            compassBaseImage?.Dispose();
            pitchPen.Dispose();
            frontPen.Dispose();
            base.OnFormClosed(e);
        }

        private void btnMenu_Click(object sender, EventArgs e)
        {
            contextMenuStrip1.Show(btnMenu, 0, btnMenu.Height);
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.OnTop = alwaysOnTopToolStripMenuItem.Checked;
            Properties.Settings.Default.Opacity = Opacity;
            Properties.Settings.Default.LockedOpacity = lockOpacityToolStripMenuItem.Checked;
            // Only Width is stored; the constructor uses it for both width and height.
            Properties.Settings.Default.FormWidth = Width;
            Properties.Settings.Default.DisableScrollWheel = disableSWToolStripMenuItem.Checked;

            Properties.Settings.Default.Save();
        }

        private void HandleLicenseIndicators()
        {
            string title = "EvsaRel - ";
            if (licenseManager.IsLicensed)
            {
                title += " Licensed";
                canRotateDial = true;

                lblRoofPitch.Visible = true;
                lblTrialExpired.Visible = false;

                if (licenseTimer.Enabled)
                {
                    licenseTimer.Stop();
                }
            }
            else
            {
                // DaysLeft is compared as a fractional day count: exactly 0 means expired, and
                // other values are formatted as days, minutes or under a minute.
                var daysLeft = licenseManager.DaysLeft();

                if (!licenseTimer.Enabled)
                {
                    // Restarts the hourly check if it was stopped, so an unlicensed state keeps
                    // being rechecked.
                    licenseTimer.Start();
                }

                if (daysLeft == 0)
                {
                    canRotateDial = false;
                    lblRoofPitch.Visible = false; // can't measure slope
                    lblTrialExpired.Visible = true;
                    // An expired trial puts the dial back to rotation 0, redraws it and refreshes
                    // the labels, since right-drag rotation is now blocked.
                    dialRotationDeg = 0; // reset to default
                    picCompass.Invalidate();
                    UpdateLabels();

                    title += "Trial has expired";
                }
                else
                {
                    string timeLeft;

                    if (daysLeft >= 1.0) // 1 day or more
                    {
                        // Partial days round up: 1.2 days shows as 2 days, and 0.5 days as 720
                        // minutes.
                        int days = (int)Math.Ceiling(daysLeft);
                        timeLeft = $"{days} day{(days > 1 ? "s" : "")}";
                    }
                    else if (daysLeft > 0.0007) // more than 1 minute but less than 1 day
                    {
                        int minutes = (int)Math.Ceiling(daysLeft * 1440);
                        timeLeft = $"{minutes} minute{(minutes > 1 ? "s" : "")}";
                    }
                    else // less than a minute
                    {
                        timeLeft = "less than a minute";
                    }

                    title += $" Trial version: {timeLeft} remaining.";
                }
            }

            Text = title;
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            HandleLicenseIndicators();
        }

        private void aboutMenuItem_Click(object sender, EventArgs e)
        {
            // TopMost is turned off while the modal dialog is open and restored in finally, so the
            // saved setting returns even if the dialog throws.
            bool wasTopMost = this.TopMost;
            try
            {
                this.TopMost = false;
                using (var about = new AboutForm())
                {
                    about.ShowDialog(this);
                }
            }
            finally
            {
                this.TopMost = wasTopMost;
            }
        }

        private void licenseMenuItem_Click(object sender, EventArgs e)
        {
            bool wasTopMost = this.TopMost;
            try
            {
                this.TopMost = false;
                using (var form = new LicenseForm(licenseManager))
                {
                    form.ShowDialog(this);
                    // Re-evaluated right after the dialog closes so a license change takes effect
                    // without waiting for the hourly timer.
                    HandleLicenseIndicators();
                }
            }
            finally
            {
                this.TopMost = wasTopMost;
            }
        }

        private void tbOpacity_Scroll(object sender, EventArgs e)
        {
            Opacity = tbOpacity.Value / 100.0;
        }

        private void LockOpacityToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            tbOpacity.Enabled = !lockOpacityToolStripMenuItem.Checked;
        }

        private void alwaysOnTopToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            this.TopMost = alwaysOnTopToolStripMenuItem.Checked;
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool wasTopMost = this.TopMost;
            try
            {
                this.TopMost = false;
                using (var help = new HelpForm())
                {
                    help.ShowDialog(this);
                }
            }
            finally
            {
                this.TopMost = wasTopMost;
            }
        }

        private async void checkForUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any Result other than "OK" shows the response message. On OK, response.version must
            // be text that Version can parse before it is compared with the running version.
            UpdateResponse response = await UpdateService.UpdateCheck();

            if (response.Result == "OK")
            {
                var latestVersion = new Version(response.version);
                if (latestVersion > UpdateService.CurrentVersion)
                {
                    MessageBox.Show($"A newer version ({response.version}) is available.");
                }
                else
                {
                    MessageBox.Show("You are using the most current version.");
                }
            }
            else
            {
                MessageBox.Show("Error checking version: " + response.message);
            }
        }

        /// <summary>
        /// Field order matches the Win32 RECT layout that WM_SIZING passes, so the struct can be
        /// copied to and from the LParam pointer.
        /// </summary>
        private struct RECT
        {
            public int Left, Top, Right, Bottom;
        }
    }
}
