// Stands in for PDFsharp (GDI+ build), namespace PdfSharp.Drawing: XSize, XImage.FromGdiPlusImage
// and XGraphics.FromPdfPage/DrawImage, as GeneralLibs/src/GeneralLibs/CaptureForm.cs calls them.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Pdf;

namespace PdfSharp.Drawing
{
    /// <summary>A width and height in points.</summary>
    public struct XSize
    {
        public XSize(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; }
        public double Height { get; }
    }

    /// <summary>An image to be placed on a PDF page; kept as JPEG data.</summary>
    public class XImage
    {
        internal byte[] Jpeg { get; private set; }
        internal int PixelWidth { get; private set; }
        internal int PixelHeight { get; private set; }

        private XImage() { }

        /// <summary>Takes a copy of a System.Drawing image.</summary>
        public static XImage FromGdiPlusImage(Image image)
        {
            if (image == null) throw new ArgumentNullException(nameof(image));
            using (var bmp = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.DrawImage(image, 0, 0, image.Width, image.Height);
                }
                using (var ms = new MemoryStream())
                {
                    ImageCodecInfo codec = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
                    var ps = new EncoderParameters(1);
                    ps.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 90L);
                    bmp.Save(ms, codec, ps);
                    return new XImage { Jpeg = ms.ToArray(), PixelWidth = image.Width, PixelHeight = image.Height };
                }
            }
        }
    }

    /// <summary>Draws onto one PDF page; what is drawn is written when the document is saved.</summary>
    public class XGraphics
    {
        private readonly PdfPage _page;

        private XGraphics(PdfPage page) { _page = page; }

        public static XGraphics FromPdfPage(PdfPage page)
        {
            if (page == null) throw new ArgumentNullException(nameof(page));
            return new XGraphics(page);
        }

        /// <summary>Places the image with its top-left corner at (x, y), both in points from the page's top-left.</summary>
        public void DrawImage(XImage image, double x, double y, double width, double height)
        {
            if (image == null) throw new ArgumentNullException(nameof(image));
            _page.Images.Add(new PdfPage.PlacedImage { Image = image, X = x, Y = y, Width = width, Height = height });
        }
    }
}
