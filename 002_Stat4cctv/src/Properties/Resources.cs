using System.Drawing;
using System.IO;

namespace Stat4cctv.Properties
{
    /// <summary>
    /// Obrazy programu, wbudowane w plik wykonywalny jako PNG.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap logo_Aktywnosci1
        {
            get
            {
                using (Stream s = typeof(Resources).Assembly.GetManifestResourceStream("Stat4cctv.logo_Aktywnosci1.png"))
                using (Bitmap b = new Bitmap(s))
                    return new Bitmap(b);
            }
        }
    }
}
