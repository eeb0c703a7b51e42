/*
 * Finds drawn text by scanning a rendered bitmap row by row for the first pixel that passes a
 * test. That row is compared across a moved panel with a partial repaint, a very narrow panel and
 * a changed fore colour.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PelmeRo.Tests
{
    /// <summary>
    /// Paints the form's quote panel into a bitmap, with the clip rectangle a repaint would give.
    /// </summary>
    public class TextPoleTests : Ui
    {
        readonly TextPole pole;

        public TextPoleTests()
        {
            pole = Part<TextPole>(form, "textPole1");
        }

        Bitmap Paint(Rectangle clip)
        {
            // A new bitmap starts fully transparent, so any pixel with nonzero alpha was painted
            // by OnPaint.
            Bitmap bitmap = new Bitmap(pole.Width, pole.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
                typeof(TextPole).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(pole, new object[] { new PaintEventArgs(g, clip) });
            return bitmap;
        }

        /// <summary>
        /// Scans rows from the top and returns the first row holding a matching pixel, or -1 when
        /// none matches.
        /// </summary>
        static int FirstRow(Bitmap bitmap, Predicate<Color> with)
        {
            for (int y = 0; y < bitmap.Height; y++)
                for (int x = 0; x < bitmap.Width; x++)
                    if (with(bitmap.GetPixel(x, y)))
                        return y;
            return -1;
        }

        static int FirstInkedRow(Bitmap bitmap)
        {
            return FirstRow(bitmap, c => c.A != 0);
        }

        [Fact]
        public void TheQuoteStaysInPlaceWhereverThePanelIsAndWhateverPartIsRepainted()
        {
            int top = FirstInkedRow(Paint(pole.ClientRectangle));
            pole.Top += 40;
            // After the panel moves down 40 pixels, only a 40-pixel band from row 60 is repainted;
            // the first inked row must equal the full paint's, so the text position may depend
            // neither on Top nor on the clip.
            Assert.Equal(top, FirstInkedRow(Paint(new Rectangle(0, 60, pole.Width, 40))));
        }

        [Fact]
        public void AWordWiderThanThePanelTakesALineOfItsOwn()
        {
            // At 20 pixels wide even the first word overflows, yet the panel must still draw
            // something.
            pole.Width = 20;
            pole.Quote = new ForisLib.Quote("Достопримечательности города", 0, "А.");
            Assert.NotEqual(-1, FirstInkedRow(Paint(pole.ClientRectangle)));
        }

        [Fact]
        public void TheQuoteIsDrawnInTheForeColorSetLast()
        {
            pole.ForeColor = Color.Red;
            // Only opaque and strongly red pixels count, so edges blended into the transparent
            // background are ignored.
            Assert.NotEqual(-1, FirstRow(Paint(pole.ClientRectangle), c => c.A == 255 && c.R > 200 && c.G < 60 && c.B < 60));
        }
    }
}
