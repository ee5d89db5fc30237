using System.Drawing;

namespace N_Series_SDK.Properties
{
    /// <summary>
    /// The picture of the main window, embedded from SM32ProMX_SP_ICO.png (a blank placeholder).
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap SM32ProMX_SP_ICO
        {
            get { return new Bitmap(typeof(Resources), "SM32ProMX_SP_ICO.png"); }
        }
    }
}
