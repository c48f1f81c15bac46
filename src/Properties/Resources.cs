/*
 * Reads the embedded Translate image into a new Bitmap each time the property is read.
 */
using System.Drawing;

namespace YdWordAddIn.Properties
{
    internal static class Resources
    {
        internal static Bitmap Translate
        {
            get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("YdWordAddIn.Properties.Translate.png")); }
        }
    }
}
