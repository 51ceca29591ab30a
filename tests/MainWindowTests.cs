/*
 * Checks the main window end to end. Each test builds a real Form1, drives it through FormDriver's
 * mouse, wheel, click and menu helpers, and reads back label text, tooltips, opacity, menu checks
 * and stored settings.
 */
using System.Windows.Forms;
using EvsaRel.Properties;
using Xunit;
using static EvsaRel.Tests.FormDriver;

namespace EvsaRel.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test starts from NewInstall's
        /// defaults.
        /// </summary>
        public MainWindowTests() => NewInstall();

        private static string Text(Form1 form, string label) => Find<Label>(form, label).Text;

        [Fact]
        public void OpensWithSavedSettingsApplied()
        {
            // Set before ShowMain so the new window opens from these values.
            Settings.Default.FormWidth = 700;
            Settings.Default.Opacity = 0.3;
            Settings.Default.OnTop = true;
            Settings.Default.LockedOpacity = true;

            using var form = ShowMain();

            Assert.Equal(700, form.Width);
            // A saved opacity of 0.3 is expected to open at 0.5, with the slider at 50, so the
            // slider counts percent.
            Assert.Equal(0.5, form.Opacity, 2);
            Assert.Equal(50, Find<TrackBar>(form, "tbOpacity").Value);
            Assert.True(form.TopMost);
            Assert.True(Field<ToolStripMenuItem>(form, "alwaysOnTopToolStripMenuItem").Checked);
            Assert.True(Field<ToolStripMenuItem>(form, "lockOpacityToolStripMenuItem").Checked);
            // With LockedOpacity saved, the slider is disabled from the start.
            Assert.False(Find<TrackBar>(form, "tbOpacity").Enabled);
        }

        [Fact]
        public void LeftClickSetsFrontBearing()
        {
            using var form = ShowMain();
            var dial = Dial(form);
            // Before any click the front bearing reads 70, the same value the reset button
            // restores.
            Assert.Equal("F: 70°", Text(form, "lblFront"));

            // A left press and release 100 pixels right of centre points the front due east, 90°.
            Mouse(dial, "OnMouseDown", MouseButtons.Left, 100, 0);
            Mouse(dial, "OnMouseUp", MouseButtons.Left, 100, 0);

            Assert.Equal("F: 90°", Text(form, "lblFront"));
            // The other bearings follow clockwise at 90° steps from the front: 90+90=180,
            // 90+180=270, and 90+270=360 wraps to 0.
            Assert.Equal("L: 180°", Text(form, "lblLeft"));
            Assert.Equal("B: 270°", Text(form, "lblBack"));
            Assert.Equal("R: 0°", Text(form, "lblRight"));
            var tips = Field<ToolTip>(form, "toolTip");
            // Each tooltip adds the compass point for its bearing: 90 is E, 180 is S, 270 is W and
            // 0 is N.
            Assert.Equal("Front: 90° Direction: E", tips.GetToolTip(Find<Label>(form, "lblFront")));
            Assert.Equal("Left: 180° Direction: S", tips.GetToolTip(Find<Label>(form, "lblLeft")));
            Assert.Equal("Back: 270° Direction: W", tips.GetToolTip(Find<Label>(form, "lblBack")));
            Assert.Equal("Right: 0° Direction: N", tips.GetToolTip(Find<Label>(form, "lblRight")));
        }

        [Fact]
        public void RightDragRotatesDialAndReadsRoof()
        {
            using var form = ShowMain();
            var dial = Dial(form);
            // The front is fixed at 90° first so the drag below starts from a known bearing, at
            // which the roof angle reads flat.
            Mouse(dial, "OnMouseDown", MouseButtons.Left, 100, 0);
            Mouse(dial, "OnMouseUp", MouseButtons.Left, 100, 0);
            Assert.Equal("A: 0.0° (Flat)", Text(form, "lblRoofPitch"));

            // From straight up to 30 degrees clockwise.
            Mouse(dial, "OnMouseDown", MouseButtons.Right, 0, -1000);
            // The move ends at (500, -866), about 1000 pixels out and 30° clockwise from the press
            // at (0, -1000), since atan2(500, 866) ≈ 30°.
            Mouse(dial, "OnMouseMove", MouseButtons.Right, 500, -866);
            Mouse(dial, "OnMouseUp", MouseButtons.Right, 500, -866);

            // Turning the dial 30° clockwise takes 30 off each bearing, so front 90 becomes 60 and
            // right 0 becomes 330.
            Assert.Equal("F: 60°", Text(form, "lblFront"));
            Assert.Equal("R: 330°", Text(form, "lblRight"));
            // The roof angle reads the 30° turn, and the pitch is rise per 12 of run: tan 30° ≈
            // 0.577, and 0.577 × 12 ≈ 6.93.
            Assert.Equal("A: 30.0° (6.93/12)", Text(form, "lblRoofPitch"));

            // A move after the button is up no longer turns the dial.
            Mouse(dial, "OnMouseMove", MouseButtons.None, 1000, 0);
            Assert.Equal("F: 60°", Text(form, "lblFront"));
        }

        [Fact]
        public void UpArrowResetsDialToNorth()
        {
            using var form = ShowMain();
            var dial = Dial(form);
            Mouse(dial, "OnMouseDown", MouseButtons.Right, 0, -1000);
            // A quarter turn clockwise, from straight up to straight right, takes 90 from the
            // starting 70, and the resulting -20 wraps to 340.
            Mouse(dial, "OnMouseMove", MouseButtons.Right, 1000, 0);
            Mouse(dial, "OnMouseUp", MouseButtons.Right, 1000, 0);
            Assert.Equal("F: 340°", Text(form, "lblFront"));

            // Raising the button's own OnClick runs its Click handler as a real press would.
            Raise(Find<Button>(form, "btnResetCompass"), "OnClick", System.EventArgs.Empty);

            Assert.Equal("F: 70°", Text(form, "lblFront"));
        }

        [Fact]
        public void ClickingBearingCopiesItsValue()
        {
            using var form = ShowMain();

            // Clicking a bearing label copies only the number, without the letter or the degree
            // sign.
            Raise(Find<Label>(form, "lblFront"), "OnClick", System.EventArgs.Empty);

            Assert.Equal("70", Clipboard.GetText());
        }

        [Fact]
        public void SliderAndWheelSetOpacityUnlessBlocked()
        {
            using var form = ShowMain();
            var slider = Find<TrackBar>(form, "tbOpacity");

            // Setting Value does not raise Scroll, so OnScroll is raised by hand to run the
            // handler that sets the opacity.
            slider.Value = 60;
            Raise(slider, "OnScroll", System.EventArgs.Empty);
            Assert.Equal(0.6, form.Opacity, 2);

            // One wheel notch down (delta -120) moves the slider 5 steps, from 60 to 55, giving
            // opacity 0.55.
            Wheel(form, -120);
            Assert.Equal(55, slider.Value);
            Assert.Equal(0.55, form.Opacity, 2);
            // Twenty notches in either direction run past both ends, which the form holds at 1.0
            // above and 0.2 below.
            for (int i = 0; i < 20; i++) Wheel(form, 120);
            Assert.Equal(1.0, form.Opacity, 2);
            for (int i = 0; i < 20; i++) Wheel(form, -120);
            Assert.Equal(0.2, form.Opacity, 2);

            var disableWheel = Field<ToolStripMenuItem>(form, "disableSWToolStripMenuItem");
            // The first click turns wheel blocking on and the later click turns it off again, so
            // the check after it tests the opacity lock alone.
            disableWheel.PerformClick();
            Wheel(form, 120);
            Assert.Equal(0.2, form.Opacity, 2);
            disableWheel.PerformClick();

            // Locking opacity disables the slider and also stops the wheel, even though wheel
            // blocking is off.
            Field<ToolStripMenuItem>(form, "lockOpacityToolStripMenuItem").PerformClick();
            Assert.False(slider.Enabled);
            Wheel(form, 120);
            Assert.Equal(0.2, form.Opacity, 2);
        }

        [Fact]
        public void AlwaysOnTopSetsTopMost()
        {
            using var form = ShowMain();
            var onTop = Field<ToolStripMenuItem>(form, "alwaysOnTopToolStripMenuItem");

            // Each click toggles the item, and the window's TopMost follows it.
            onTop.PerformClick();
            Assert.True(form.TopMost);
            onTop.PerformClick();
            Assert.False(form.TopMost);
        }

        [Fact]
        public void ClosingSavesSettingsForNextStart()
        {
            // This form is not in a using block because Close below disposes the shown form.
            var form = ShowMain();
            Field<ToolStripMenuItem>(form, "alwaysOnTopToolStripMenuItem").PerformClick();
            Field<ToolStripMenuItem>(form, "lockOpacityToolStripMenuItem").PerformClick();
            Field<ToolStripMenuItem>(form, "disableSWToolStripMenuItem").PerformClick();
            var slider = Find<TrackBar>(form, "tbOpacity");
            slider.Value = 70;
            Raise(slider, "OnScroll", System.EventArgs.Empty);
            form.Width = 640;

            // Reload drops the in-memory values and reads the stored ones, so the next window sees
            // only what closing the form saved.
            form.Close();
            Settings.Default.Reload();

            // A second window started afresh must open with all five changes.
            using var next = ShowMain();
            Assert.Equal(640, next.Width);
            Assert.Equal(0.7, next.Opacity, 2);
            Assert.True(next.TopMost);
            Assert.True(Field<ToolStripMenuItem>(next, "lockOpacityToolStripMenuItem").Checked);
            Assert.True(Field<ToolStripMenuItem>(next, "disableSWToolStripMenuItem").Checked);
        }

        [Fact]
        public void HelpAndAboutShowTheirText()
        {
            using var help = new HelpForm();
            help.Show();
            // Show creates the controls so their text can be read, and the check looks only for a
            // heading inside the help text.
            Assert.Contains("What this tool does", Find<RichTextBox>(help, "rtbHelp").Text);

            using var about = new AboutForm();
            about.Show();
            Assert.Equal("EvsaRel", Find<Label>(about, "lblTitle").Text);
            // The label is expected to show the assembly version, 1.0.0.0.
            Assert.Equal("Version 1.0.0.0", Find<Label>(about, "lblVersion").Text);
        }
    }
}
