using System;
using System.Reflection;
using System.Windows.Forms;
using EvsaRel.Properties;

// One display and one settings store are shared by every test.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace EvsaRel.Tests
{
    /// <summary>
    /// Drives the real forms as a person would: finds their controls by name and raises the
    /// controls' own events, so the designer's wiring runs.
    /// </summary>
    internal static class FormDriver
    {
        /// <summary>
        /// The settings of a new install: defaults, no licence, and a trial not yet started.
        /// </summary>
        public static void NewInstall()
        {
            var settings = Settings.Default;
            settings.FormWidth = 600;
            settings.Opacity = 1;
            settings.LockedOpacity = false;
            settings.OnTop = false;
            settings.DisableScrollWheel = false;
            settings.License = "";
            settings.LicenseKey = "";
            settings.TrialStart = DateTime.MinValue;
        }

        public static Form1 ShowMain()
        {
            var form = new Form1();
            form.Show();
            Application.DoEvents();
            // The paint sets the dial centre that the mouse handlers measure from.
            Find<PictureBox>(form, "picCompass").Refresh();
            return form;
        }

        /// <summary>
        /// The dial of a shown main window, sized so that its centre falls on a whole pixel and
        /// the mouse points below give exact bearings.
        /// </summary>
        public static PictureBox Dial(Form1 form)
        {
            var dial = Find<PictureBox>(form, "picCompass");
            form.Size = new System.Drawing.Size(form.Width + dial.Width % 2, form.Height + dial.Height % 2);
            dial.Refresh();
            return dial;
        }

        public static T Find<T>(Control root, string name) where T : Control =>
            (T)root.Controls.Find(name, true)[0];

        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        public static void Raise(Control control, string onEvent, EventArgs e) =>
            control.GetType()
                .GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });

        /// <summary>
        /// A mouse event on the dial at (dx, dy) pixels from its centre.
        /// </summary>
        public static void Mouse(PictureBox dial, string onEvent, MouseButtons button, int dx, int dy) =>
            Raise(dial, onEvent, new MouseEventArgs(button, 1, dial.Width / 2 + dx, dial.Height / 2 + dy, 0));

        public static void Wheel(Form1 form, int delta) =>
            Raise(form, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, delta));
    }
}
