/*
 * Checks each print document type by printing it twice: through Pages.Preview, to test layout,
 * colours and page count on bitmaps at one pixel per hundredth of an inch, and, for text, through
 * Pages.PrintToPdf, to compare the words that reach the PDF. Pixel positions assume a content area
 * starting at 100,100 that is 627 wide and 969 high. Documents that are printed to the PDF first
 * get Pages.KeepInReadablePart, which moves their content to the page's top-left part.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using Xunit;

namespace JalteRen.PrinterHelper.Tests
{
    public class PrintDocumentTests
    {
        /// <summary>
        /// Content area in preview pixels: 100-hundredth margins on an 827 by 1169 page leave 627
        /// by 969, from 100,100.
        /// </summary>
        private static readonly Rectangle Margins = new Rectangle(100, 100, 627, 969);

        [Fact]
        public void PlainTextPrintsInItsColourOverAsManyPagesAsItNeeds()
        {
            // 900 distinct words are enough for at least two pages in the narrow readable area,
            // and distinct words show whether any were lost or repeated at a break.
            string[] words = Enumerable.Range(0, 900).Select(i => "word" + i).ToArray();
            PlainTextPrintDocument doc = new PlainTextPrintDocument() { Text = string.Join(" ", words), ForeColor = Color.Red };
            Pages.KeepInReadablePart(doc);

            Bitmap[] pages = Pages.Preview(doc);
            string[] printed = Pages.PrintToPdf(doc);

            Assert.True(pages.Length >= 2, pages.Length + " pages");
            // KeepInReadablePart's margins are 20 left and 407 right, so on an 827-wide page the
            // content runs from x 20 to 420; this strip is the top 100 pixels of that content.
            Assert.All(pages, page => Assert.True(Pages.Count(page, Color.Red, new Rectangle(20, 20, 400, 100)) > 500));
            Assert.Equal(pages.Length, printed.Length);
            // Words ignores line and page breaks, so this checks that every word reaches the PDF
            // once and in order.
            Assert.Equal(words, Pages.Words(string.Join(" ", printed)));
        }

        [Fact]
        public void RichTextPrintsEachRunInItsOwnFontAndColourOnThreePages()
        {
            // Colour table entry 1 is blue, so \cf1 selects it and \cf0 returns to the default
            // colour.
            StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi{\fonttbl{\f0 Arial;}{\f1 Courier New;}}{\colortbl;\red0\green0\blue255;}");
            StringBuilder plain = new StringBuilder();
            for (int i = 0; i < 30; i++)
            {
                rtf.Append(@"\f0\fs24 Line " + i + @" in Arial, \b bold\b0  and \cf1 blue\cf0 ; then a long tail of words that wraps at a word boundary.\par \f1\fs20 mono " + i + @"\par ");
                // The plain text is the RTF with its control words removed: the space after \b,
                // \b0 or \cf0 only ends the control word, so "\b0  and" yields " and" and "\cf0 ;"
                // yields ";".
                plain.Append("Line " + i + " in Arial, bold and blue; then a long tail of words that wraps at a word boundary. mono " + i + " ");
            }
            rtf.Append("}");
            RichTextPrintDocument doc = new RichTextPrintDocument() { Rtf = rtf.ToString() };
            Pages.KeepInReadablePart(doc);

            Bitmap[] pages = Pages.Preview(doc);
            string[] printed = Pages.PrintToPdf(doc);

            Assert.Equal(3, pages.Length);
            Assert.All(pages, page => Assert.True(Pages.Count(page, Color.Blue) > 100));
            Assert.Equal(Pages.Words(plain.ToString()), Pages.Words(string.Join(" ", printed)));
        }

        [Fact]
        public void EmptyRichTextPrintsOneEmptyPage()
        {
            // No Rtf is set, so the document still has to print one page, and that page has no
            // black pixels.
            Bitmap[] pages = Pages.Preview(new RichTextPrintDocument());

            Assert.Single(pages);
            Assert.Equal(0, Pages.Count(pages[0], Color.Black));
        }

        private static ArrayDataPrintDocument Table(int rows)
        {
            // Value r is 1000 + r * 10, so each row has a different number (row 59 is 1590) that
            // can be looked for on exactly one PDF page.
            object[,] data = new object[rows, 3];
            for (int r = 0; r < rows; r++)
            {
                data[r, 0] = "cell " + r;
                data[r, 1] = 1000 + r * 10;
                data[r, 2] = "third";
            }
            ArrayDataPrintDocument doc = new ArrayDataPrintDocument() { Data = data, HeaderBackColor = Color.Lime };
            doc.Columns.Add(new ArrayDataColumn("Name", 0.5f));
            doc.Columns.Add(new ArrayDataColumn("Value", 0.25f) { BackColor = Color.Yellow });
            doc.Columns.Add(new ArrayDataColumn("Other", 0.25f));
            return doc;
        }

        [Fact]
        public void ArrayDataPrintsTheTableWithItsHeadersAndColumnColoursOnEveryPage()
        {
            ArrayDataPrintDocument doc = Table(150);

            Bitmap[] pages = Pages.Preview(doc);

            Assert.Equal(3, pages.Length);
            foreach (Bitmap page in pages)
            {
                // Header row across the top of the content; the Value column, a quarter of the width, is yellow
                Assert.True(Pages.Count(page, Color.Lime, new Rectangle(100, 100, 627, 10)) > 500);
                // The Value column starts at 100 + 0.5 * 627 = 413 and is 156 wide; needing two
                // thirds of this 60-row strip to be yellow leaves room for text and row lines.
                Assert.True(Pages.Count(page, Color.Yellow, new Rectangle(100 + 313, 120, 156, 60)) > 156 * 40);
                // Name column, from 100 to about 413, and Other column, from about 570 to 727: no
                // yellow may spill into either.
                Assert.Equal(0, Pages.Count(page, Color.Yellow, new Rectangle(100, 120, 310, 60)));
                Assert.Equal(0, Pages.Count(page, Color.Yellow, new Rectangle(572, 120, 155, 60)));
            }
            ArrayDataPrintDocument readable = Table(60);
            Pages.KeepInReadablePart(readable);
            string[] printed = Pages.PrintToPdf(readable);
            Assert.Equal(2, printed.Length);
            for (int r = 0; r < 60; r++)
            {
                // Each value lies on exactly one of the two pages, so the page break neither drops
                // a row nor prints it twice.
                Assert.Equal(1, printed.Count(t => Pages.Words(t).Contains("" + (1000 + r * 10))));
            }
        }

        [Fact]
        public void ArrayDataHeadersOnTheFirstPageOnly()
        {
            ArrayDataPrintDocument doc = Table(150);
            // With headers not repeated, page 0 keeps the lime header row and later pages have
            // none.
            doc.RepeatHeadersOnEveryPage = false;

            Bitmap[] pages = Pages.Preview(doc);

            Assert.True(Pages.Count(pages[0], Color.Lime, new Rectangle(100, 100, 627, 10)) > 500);
            Assert.All(pages.Skip(1), page => Assert.Equal(0, Pages.Count(page, Color.Lime)));
        }

        [Fact]
        public void ArrayDataAlternatingLineColours()
        {
            ArrayDataPrintDocument doc = Table(10);
            doc.UseAlternatingColoring = true;
            doc.UnevenLineBackColor = Color.Orange;

            Bitmap page = Pages.Preview(doc)[0];

            // Every second line is orange across all the columns, the yellow column included
            Assert.Equal(0, Pages.Count(page, Color.Yellow));
            // Column 720 lies in the Other column; only exact orange pixels are counted over rows
            // 100 to 499, so the fill must be solid.
            int orangeRows = Enumerable.Range(100, 400).Count(y => page.GetPixel(720, y).ToArgb() == Color.Orange.ToArgb());
            Assert.InRange(orangeRows, 50, 100);
        }

        [Fact]
        public void ArrayDataRowTallerThanAPageIsCutAndTheRowsAfterItPrint()
        {
            ArrayDataPrintDocument doc = Table(3);
            // Row 1's first cell gets 120 lines, more than a 969-high page holds.
            doc.Data[1, 0] = string.Join("\n", Enumerable.Range(0, 120).Select(i => "line " + i));
            int pages = 0;
            // Each call ANDs HasMorePages with whether fewer than ten pages have passed, so the
            // tenth call clears it and the print run cannot go on past ten pages.
            doc.PrintPage += (s, e) => e.HasMorePages &= ++pages < 10;

            Bitmap[] printed = Pages.Preview(doc);

            // The first row, then as much of the tall row as a page holds, then the last row
            Assert.Equal(3, printed.Length);
            // Black text reaching y 1000 to 1060, near the content bottom at 1069, shows that the
            // tall row fills page 1 down to its end.
            Assert.True(Pages.Count(printed[1], Color.Black, new Rectangle(105, 1000, 300, 60)) > 100);
            Assert.True(Pages.Count(printed[2], Color.Yellow) > 0);
        }

        private static Bitmap Solid(int width, int height, Color color)
        {
            Bitmap b = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            // At 100 dpi one pixel is one hundredth of an inch, so an image's pixel size equals
            // its size on the preview page.
            b.SetResolution(100, 100);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(color);
            }
            return b;
        }

        [Fact]
        public void ImagesPrintOneToAPageScaledToFitAndCentred()
        {
            ImagePrintDocument doc = new ImagePrintDocument();
            doc.Images.Add(Solid(200, 100, Color.Red));
            doc.Images.Add(Solid(100, 200, Color.Blue));

            Bitmap[] pages = Pages.Preview(doc);

            Assert.Equal(2, pages.Length);
            // The red image is scaled to 627 x 313 and centred in the 969 high margins; the watermark covers a little
            Assert.InRange(Pages.Count(pages[0], Color.Red), 627 * 290, 627 * 316);
            Assert.Equal(Color.Red.ToArgb(), pages[0].GetPixel(110, 500).ToArgb());
            Assert.Equal(Color.White.ToArgb(), pages[0].GetPixel(101, 420).ToArgb());
            Assert.Equal(Color.White.ToArgb(), pages[0].GetPixel(101, 750).ToArgb());
            // The blue image is scaled to 969 high and 969 / 2 = 484.5 wide.
            Assert.InRange(Pages.Count(pages[1], Color.Blue), 484 * 900, 485 * 970);
        }

        [Fact]
        public void ImagesUnscaledAreClippedToTheContentArea()
        {
            ImagePrintDocument doc = new ImagePrintDocument() { ScaleImage = false };
            doc.Images.Add(Solid(2000, 50, Color.Red));

            Bitmap page = Pages.Preview(doc).Single();

            Assert.Equal(627 * 50, Pages.Count(page, Color.Red));
            // Unscaled images start at the content area's top-left corner; the 2000-wide image is
            // cut at the 627-wide edge.
            Assert.Equal(Color.Red.ToArgb(), page.GetPixel(100, 100).ToArgb());
        }

        [Theory]
        [InlineData(true, 413, 200, 413, 900)]
        [InlineData(false, 200, 150, 200, 400)]
        public void ImagesRotatedAQuarterPrintTheirLeftHalfOnTop(bool scale, int blueX, int blueY, int redX, int redY)
        {
            // The left 200-pixel half is painted blue and the right half stays red, so after a
            // quarter turn blue must lie above red.
            Bitmap image = Solid(400, 200, Color.Red);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.FillRectangle(Brushes.Blue, 0, 0, 200, 200);
            }
            ImagePrintDocument doc = new ImagePrintDocument() { ScaleImage = scale, RotationAngle = 90 };
            doc.Images.Add(image);

            Bitmap page = Pages.Preview(doc).Single();

            Assert.Equal(Color.Blue.ToArgb(), page.GetPixel(blueX, blueY).ToArgb());
            // Scaled, the rotated 200 by 400 image grows by min(627/200, 969/400) = 2.4225 to
            // 484.5 by 969, centred around x 413, so blue is above y 584 and red below; unscaled
            // it keeps 200 by 400 from 100,100, with blue above y 300.
            Assert.Equal(Color.Red.ToArgb(), page.GetPixel(redX, redY).ToArgb());
        }

        [Fact]
        public void EveryPageCarriesTheTestVersionWatermark()
        {
            ImagePrintDocument doc = new ImagePrintDocument();
            // Three white images give three pages that have nothing on them apart from the
            // watermark.
            doc.Images.AddRange(new Image[] { Solid(10, 10, Color.White), Solid(10, 10, Color.White), Solid(10, 10, Color.White) });

            Bitmap[] pages = Pages.Preview(doc);

            Assert.Equal(3, pages.Length);
            // This 200 by 200 square is centred on the content area's centre, 413 by 584.
            Assert.All(pages, page => Assert.True(Pages.Count(page, Color.LightGray, new Rectangle(313, 485, 200, 200)) > 300));
        }
    }
}
