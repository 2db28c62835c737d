// Stand-in for DevExpress.Images.ImageResourceCache (the DevExpress icon library): the icon art is
// not here, so each path gives a blank image of the size its name states ("..._16x16.png",
// "..._32x32.png"; 16x16 otherwise), made once per path and kept.
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;

namespace DevExpress.Images
{
    public class ImageResourceCache
    {
        static readonly ImageResourceCache defaultCache = new ImageResourceCache();
        public static ImageResourceCache Default { get { return defaultCache; } }

        readonly Dictionary<string, Image> images = new Dictionary<string, Image>();

        public Image GetImage(string path)
        {
            string key = path ?? "";
            lock (images)
            {
                Image image;
                if (!images.TryGetValue(key, out image))
                {
                    int w = 16, h = 16;
                    Match m = Regex.Match(key, @"(\d+)x(\d+)");
                    if (m.Success) { w = int.Parse(m.Groups[1].Value); h = int.Parse(m.Groups[2].Value); }
                    image = new Bitmap(w, h);
                    images.Add(key, image);
                }
                return image;
            }
        }
    }
}
