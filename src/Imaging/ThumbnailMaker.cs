using System;
using System.Drawing;
using System.IO;

namespace Imaging
{
    public static class ThumbnailMaker
    {
        /// <summary>
        /// The image at path, scaled to fit a width by height box with its proportions kept.
        /// Smaller images keep their size. The file is not held open.
        /// </summary>
        public static Image MakeThumbnail(string path, int width, int height)
        {
            using (var stream = new MemoryStream(File.ReadAllBytes(path)))
            using (Image image = Image.FromStream(stream))
            {
                double scale = Math.Min(1.0, Math.Min((double)width / image.Width, (double)height / image.Height));
                return new Bitmap(image, Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
            }
        }
    }
}
