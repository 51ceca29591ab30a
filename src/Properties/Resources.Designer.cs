namespace EvsaRel.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx. The art behind these entries is missing from the
    /// project, so each is a blank placeholder image.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan is null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("EvsaRel.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap compassDial =>
            (global::System.Drawing.Bitmap)ResourceManager.GetObject("compassDial");

        internal static global::System.Drawing.Bitmap up_arrow1 =>
            (global::System.Drawing.Bitmap)ResourceManager.GetObject("up_arrow1");
    }
}
