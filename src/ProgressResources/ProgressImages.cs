/*
 * Turns a progress state into Base64 text from the string table, and decodes such text into an
 * image. ImageProgressBar chains these two calls on every paint.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace ProgressResources
{
    [StandardModule]
    internal sealed class ProgressImages
    {
        public static Image LoadImageFromBase64(string Base64)
        {
            // The stream is left undisposed because Image.FromStream needs it open for the image's
            // lifetime. Input that is not valid Base64 throws before any stream is created.
            MemoryStream mStream = new MemoryStream(Convert.FromBase64String(Base64));
            return Image.FromStream(mStream);
        }

        public static string GetStatusText(ProgressImages.ProgressState state)
        {
            string result;
            if (state == ProgressImages.ProgressState.Min)
            {
                result = AppSupport.StringTable.GetString(2184);
            }
            else if (state == ProgressImages.ProgressState.Progressing)
            {
                result = AppSupport.StringTable.GetString(2188);
            }
            else
            {
                result = AppSupport.StringTable.GetString(2192);
            }
            return result;
        }

        public enum ProgressState : byte
        {
            Min,
            Progressing,
            Max
        }
    }
}
