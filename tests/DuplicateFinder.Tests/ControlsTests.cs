/*
 * Checks three controls on their own: TablessTabControl must answer window message 0x1328 with 1,
 * ImageProgressBar must keep the width asked for while holding its height at 32, and
 * ProgressImages must map states to string-table text and turn base64 data into images.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ImageProgressControls;
using ProgressResources;
using TabControls;
using Xunit;

namespace DuplicateFinder.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// Subclassed only to reach the protected WndProc, so a message with a zero handle can be
        /// handed in directly.
        /// </summary>
        private class TabProbe : TablessTabControl
        {
            public IntPtr Send(int msg)
            {
                var m = Message.Create(IntPtr.Zero, msg, IntPtr.Zero, IntPtr.Zero);
                WndProc(ref m);
                return m.Result;
            }
        }

        [Fact]
        public void TablessTabControlAnswersTheTabLayoutMessageItself()
        {
            using (var tabs = new TabProbe())
            {
                Assert.Equal((IntPtr)1, tabs.Send(0x1328));
            }
        }

        [Fact]
        public void ImageProgressBarKeepsItsHeightAt32()
        {
            using (var bar = new ImageProgressBar())
            {
                bar.Size = new Size(200, 50);
                Assert.Equal(new Size(200, 32), bar.Size);
            }
        }

        [Fact]
        public void ProgressImagesMapStatesAndDecodeImages()
        {
            Assert.Equal(AppSupport.StringTable.GetString(2184), ProgressImages.GetStatusText(ProgressImages.ProgressState.Min));
            Assert.Equal(AppSupport.StringTable.GetString(2188), ProgressImages.GetStatusText(ProgressImages.ProgressState.Progressing));
            Assert.Equal(AppSupport.StringTable.GetString(2192), ProgressImages.GetStatusText((ProgressImages.ProgressState)7));

            using (var bitmap = new Bitmap(3, 2))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                // A 3 by 2 PNG sent through base64 must come back at the same size, and text that
                // is not base64 must throw FormatException rather than yield an image.
                Image image = ProgressImages.LoadImageFromBase64(Convert.ToBase64String(stream.ToArray()));
                Assert.Equal(new Size(3, 2), image.Size);
            }
            Assert.Throws<FormatException>(() => ProgressImages.LoadImageFromBase64("not base64!"));
        }
    }
}
