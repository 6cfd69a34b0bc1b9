// Stand-in for Microsoft.VisualBasic.Compatibility.VB6.Support (missing under Mono): twips to pixels.
using System.Drawing;

namespace Microsoft.VisualBasic.Compatibility.VB6
{
    public static class Support
    {
        public static double TwipsToPixelsY(double Y)
        {
            using (Graphics graphics = Graphics.FromHwnd(System.IntPtr.Zero))
            {
                return Y * graphics.DpiY / 1440.0;
            }
        }
    }
}
