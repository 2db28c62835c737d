// Stands in for BarcodeLib (BarcodeLib.Barcode, TYPE, AlignmentPositions): the members
// ClinicManagement/src/Print/PrintClinic.cs calls. The bars are drawn by ZXing.Net.
using System;
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;

namespace BarcodeLib
{
    /// <summary>Symbologies the callers ask for.</summary>
    public enum TYPE
    {
        CODE128
    }

    /// <summary>Where the bars sit when the image is wider than the symbol.</summary>
    public enum AlignmentPositions
    {
        CENTER
    }

    /// <summary>Encodes a value as a barcode image.</summary>
    public class Barcode
    {
        public AlignmentPositions Alignment { get; set; } = AlignmentPositions.CENTER;

        /// <summary>True draws the encoded value under the bars.</summary>
        public bool IncludeLabel { get; set; }

        /// <summary>
        /// Draws <paramref name="data"/> as <paramref name="type"/> in an image of
        /// <paramref name="width"/> x <paramref name="height"/> pixels (wider when the symbol
        /// needs more room than that).
        /// </summary>
        public Image Encode(TYPE type, string data, Color foreColor, Color backColor, int width, int height)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));
            var writer = new BarcodeWriter
            {
                Format = ToFormat(type),
                Options = new EncodingOptions
                {
                    Width = 1,
                    Height = height,
                    Margin = 0,
                    PureBarcode = !IncludeLabel
                },
                Renderer = new BitmapRenderer { Foreground = foreColor, Background = backColor }
            };
            // The narrowest rendering gives the symbol's own module count; it is then scaled by a
            // whole number of pixels per module and placed in the requested width.
            BitMatrix matrix = writer.Encode(data);
            int modules = matrix.Width;
            int scale = Math.Max(1, width / modules);
            writer.Options.Width = modules * scale;
            Bitmap bars = writer.Write(data);
            int outWidth = Math.Max(width, bars.Width);
            if (outWidth == bars.Width) return bars;

            var image = new Bitmap(outWidth, bars.Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(backColor);
                g.DrawImageUnscaled(bars, (outWidth - bars.Width) / 2, 0);
            }
            bars.Dispose();
            return image;
        }

        private static BarcodeFormat ToFormat(TYPE type)
        {
            switch (type)
            {
                case TYPE.CODE128: return BarcodeFormat.CODE_128;
                default: throw new NotSupportedException("Barcode type " + type);
            }
        }
    }
}
