/*
 * Checks BorderlessButton by rendering a 100 by 30 instance to a bitmap and counting pixels by
 * colour. The first test checks that the face, caption and image are drawn and that no border
 * appears. The second test checks that the caption colour switches while the mouse is over the
 * button.
 */
using System;
using System.Drawing;
using System.Linq;
using Xunit;

namespace BorderlessButton
{
    public class BorderlessButtonTests
    {
        class TestButton : BorderlessButton
        {
            public TestButton(string text)
            {
                Text = text;
                BackColor = Color.White;
                ForeColor = Color.Red;
                SetBounds(0, 0, 100, 30);
            }

            /// <summary>
            /// Calls the protected mouse handlers directly, so the tests need no real pointer.
            /// </summary>
            public void MoveIn() { OnMouseEnter(EventArgs.Empty); }
            public void MoveOut() { OnMouseLeave(EventArgs.Empty); }

            public Bitmap Render()
            {
                Bitmap bitmap = new Bitmap(100, 30);
                DrawToBitmap(bitmap, ClientRectangle);
                return bitmap;
            }
        }

        // Captions are antialiased: match by channel.
        static int Count(Bitmap bitmap, Func<Color, bool> match)
        {
            // Walks all 100 by 30 pixels; for example, i = 2999 maps to (99, 29).
            return Enumerable.Range(0, 3000).Count(i => match(bitmap.GetPixel(i % 100, i / 100)));
        }

        /// <summary>
        /// A gap of more than 100 between channels lets blended antialiased edges still count.
        /// </summary>
        static bool Red(Color c) { return c.R - c.B > 100; }
        static bool Blue(Color c) { return c.B - c.R > 100; }

        [Fact]
        public void PaintsFaceCaptionAndImageWithoutBorder()
        {
            // With an empty caption and no image, every pixel must stay white, so no border is
            // drawn.
            Assert.Equal(0, Count(new TestButton("").Render(), c => c.ToArgb() != Color.White.ToArgb()));

            TestButton button = new TestButton("WWW") { Image = new Bitmap(4, 4) };
            using (Graphics g = Graphics.FromImage(button.Image)) g.Clear(Color.Blue);
            Bitmap bitmap = button.Render();
            Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(99, 29).ToArgb());
            // Samples opposite corners of the 4 by 4 blue image, at x 0–3 and y 4–7.
            Assert.True(Blue(bitmap.GetPixel(0, 4)) && Blue(bitmap.GetPixel(3, 7)));
            Assert.True(Count(bitmap, Red) > 0);
        }

        [Fact]
        public void CaptionTakesHoverColorOnlyWhileMouseIsOver()
        {
            TestButton button = new TestButton("WWW");
            button.MoveIn();
            Bitmap bitmap = button.Render();
            Assert.True(Count(bitmap, Blue) > 0 && Count(bitmap, Red) == 0);
            button.MoveOut();
            bitmap = button.Render();
            Assert.True(Count(bitmap, Red) > 0 && Count(bitmap, Blue) == 0);
            // After the mouse leaves, the ForeColor property still reads red.
            Assert.Equal(Color.Red, button.ForeColor);
        }
    }
}
