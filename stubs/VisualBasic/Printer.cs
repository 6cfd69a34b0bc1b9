// Stand-in for the Visual Basic Power Packs' VB6-compatible Printer (Microsoft.VisualBasic.PowerPacks.Vs.dll, which
// NuGet does not serve and Mono lacks). A printer is a device: this one draws each page for real and, at EndDoc,
// writes it as a PNG file into the working folder instead of sending it to paper. Only the members SmartVU calls.
// Units are twips (VB6's default ScaleMode); the page is rendered at 96 dpi (15 twips a pixel), a Letter page.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6
{
    public class Printer
    {
        private const int TwipsPerPixel = 15;
        private const int PortraitWidth = 12240;
        private const int PortraitHeight = 15840;
        private Bitmap page;
        private short orientation = 1;

        public Printer() : this("SmartVU PNG Printer")
        {
        }

        public Printer(string deviceName)
        {
            DeviceName = deviceName;
        }

        public string DeviceName { get; private set; }

        /// <summary>1 = portrait, 2 = landscape.</summary>
        public short Orientation
        {
            get { return orientation; }
            set { orientation = value; }
        }

        public int Width
        {
            get { return orientation == 2 ? PortraitHeight : PortraitWidth; }
        }

        public int Height
        {
            get { return orientation == 2 ? PortraitWidth : PortraitHeight; }
        }

        public void PaintPicture(Image picture, float x1, float y1, float width1, float height1, float x2, float y2, float width2, float height2)
        {
            if (page == null)
            {
                page = new Bitmap(Width / TwipsPerPixel, Height / TwipsPerPixel);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                }
            }
            using (Graphics g = Graphics.FromImage(page))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                RectangleF destination = new RectangleF(x1 / TwipsPerPixel, y1 / TwipsPerPixel, width1 / TwipsPerPixel, height1 / TwipsPerPixel);
                RectangleF source = new RectangleF(x2 / TwipsPerPixel, y2 / TwipsPerPixel, width2 / TwipsPerPixel, height2 / TwipsPerPixel);
                g.DrawImage(picture, destination, source, GraphicsUnit.Pixel);
            }
        }

        public void EndDoc()
        {
            if (page == null)
            {
                return;
            }
            int number = 1;
            string file;
            do
            {
                file = Path.Combine(Directory.GetCurrentDirectory(), "printout-" + number + ".png");
                number++;
            } while (File.Exists(file));
            page.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            page.Dispose();
            page = null;
        }
    }

    public class PrinterCollection : List<Printer>
    {
    }

    public static class GlobalModule
    {
        private static readonly PrinterCollection printers = new PrinterCollection { new Printer() };

        public static PrinterCollection Printers
        {
            get { return printers; }
        }
    }
}
