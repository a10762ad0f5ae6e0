/*
 * Checks each print object by placing it alone on a DocumentTemplate and printing one preview
 * page, mostly in Box at 100,100, 400 by 160. Layout is checked by counting coloured pixels in
 * strips of the page; barcodes and QR codes are read back with ZXing through Pages.Decode.
 * AssertCrossedBox is the shared check for text that a code type cannot encode: nothing decodes,
 * and both diagonals of Box are black.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JalteRen.PrinterHelper.Tests
{
    public class PrintObjectTests
    {
        private static readonly Rectangle Box = new Rectangle(100, 100, 400, 160);

        /// <summary>
        /// Columns of the box in which the colour stands
        /// </summary>
        private static int[] Columns(Bitmap page, Color color)
        {
            // Counts one 1-pixel column at a time, so First and Last give the colour's leftmost
            // and rightmost x in the box.
            return Enumerable.Range(Box.Left, Box.Width).Where(x => Pages.Count(page, color, new Rectangle(x, Box.Top, 1, Box.Height)) > 0).ToArray();
        }

        [Fact]
        public void TextPrintsAlignedInItsBoxWithTheChosenBorders()
        {
            Bitmap left = Pages.Template(new TextPrintObject("Aligned") { ForeColor = Color.Red, Location = Box.Location, Size = Box.Size, ShowLeftBorder = true, ShowBottomBorder = true, BorderColor = Color.Blue });
            Bitmap right = Pages.Template(new TextPrintObject("Aligned") { ForeColor = Color.Red, Location = Box.Location, Size = Box.Size, HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = System.Windows.Forms.VisualStyles.VerticalAlignment.Top });

            Assert.InRange(Columns(left, Color.Red).First(), Box.Left, Box.Left + 5);
            Assert.InRange(Columns(right, Color.Red).Last(), Box.Right - 5, Box.Right);
            // Without a vertical alignment the text lies in y 160 to 200, around the box's middle
            // at 180.
            Assert.True(Pages.Count(left, Color.Red, new Rectangle(Box.X, Box.Y + 60, Box.Width, 40)) > 50);
            Assert.True(Pages.Count(right, Color.Red, new Rectangle(Box.X, Box.Y, Box.Width, 30)) > 50);
            // Left and bottom borders only
            Assert.Equal(Box.Height, Pages.Count(left, Color.Blue, new Rectangle(Box.X, Box.Y, 1, Box.Height)));
            Assert.Equal(Box.Width, Pages.Count(left, Color.Blue, new Rectangle(Box.X, Box.Bottom - 1, Box.Width, 1)));
            // Starting 2 pixels in from the left border and ending above the bottom border, this
            // region still holds the top row and right column, so it finds any top or right
            // border.
            Assert.Equal(0, Pages.Count(left, Color.Blue, new Rectangle(Box.X + 2, Box.Y - 2, Box.Width, Box.Height - 2)));
            Assert.Equal(0, Pages.Count(right, Color.Blue));
        }

        [Fact]
        public void EllipsePrintsItsFillInsideItsBorder()
        {
            Bitmap page = Pages.Template(new EllipsePrintObject() { FillColor = Color.Red, ForeColor = Color.Blue, Location = Box.Location, Size = Box.Size });
            Bitmap noBorder = Pages.Template(new EllipsePrintObject() { FillColor = Color.Red, BorderWidth = 0, ForeColor = Color.Blue, Location = Box.Location, Size = Box.Size });
            Bitmap thick = Pages.Template(new EllipsePrintObject() { BorderWidth = 8, ForeColor = Color.Blue, Location = Box.Location, Size = Box.Size });

            Assert.Equal(Color.Red.ToArgb(), page.GetPixel(Box.X + Box.Width / 2, Box.Y + Box.Height / 2).ToArgb());
            // A corner point 5 pixels into the box lies outside the ellipse, so it must stay
            // white.
            Assert.Equal(Color.White.ToArgb(), page.GetPixel(Box.X + 5, Box.Y + 5).ToArgb());
            Assert.True(Pages.Count(page, Color.Blue, new Rectangle(Box.X + Box.Width / 2 - 5, Box.Y, 10, 3)) > 0);
            Assert.Equal(0, Pages.Count(noBorder, Color.Blue));
            // A 1-pixel column through the top of the ellipse crosses the border once, so an
            // 8-wide border gives 7 to 9 blue pixels.
            Assert.InRange(Pages.Count(thick, Color.Blue, new Rectangle(Box.X + Box.Width / 2, Box.Y - 10, 1, 30)), 7, 9);
        }

        [Fact]
        public void FixedTablePrintsItsGridAndCellValues()
        {
            // 301 by 101 holds 3 columns and 2 rows of 100 by 50 cells plus a 1-pixel line at the
            // far edge, which puts lines at x 20, 120, 220, 320 and y 20, 70, 120.
            FixedTablePrintObject table = new FixedTablePrintObject() { RowCount = 2, ColumnCount = 3, BorderColor = Color.Blue, Location = new Point(20, 20), Size = new Size(301, 101) };
            table.Data = new object[,] { { "alpha", "beta", 7 }, { "gamma", null, "delta" } };
            PlainTextPrintDocument doc = new PlainTextPrintDocument() { Template = new DocumentTemplate() };
            doc.Template.AddPrintObject(table);

            Bitmap page = Pages.Preview(doc).Single();
            string printed = Pages.PrintToPdf(doc).Single();

            foreach (int x in new[] { 20, 120, 220, 320 })
            {
                Assert.True(Pages.Count(page, Color.Blue, new Rectangle(x - 1, 20, 3, 101)) >= 100, "vertical line at " + x);
            }
            foreach (int y in new[] { 20, 70, 120 })
            {
                Assert.True(Pages.Count(page, Color.Blue, new Rectangle(20, y - 1, 301, 3)) >= 300, "horizontal line at " + y);
            }
            // The null cell prints nothing, and the integer 7 prints as "7"; the words read row by
            // row.
            Assert.Equal(new[] { "alpha", "beta", "7", "gamma", "delta" }, Pages.Words(printed));
        }

        [Theory]
        [InlineData(BarcodeType.EAN13, "590123412345", "5901234123457")]
        [InlineData(BarcodeType.EAN8, "9638507", "96385074")]
        [InlineData(BarcodeType.UPCA, "123456789012", "123456789012")]
        [InlineData(BarcodeType.ISBN, "978-3-16-148410-0", "9783161484100")]
        [InlineData(BarcodeType.Code39, "CODE-39 TEST", "CODE-39 TEST")]
        public void BarcodePrintsBarsThatReadBackWithTheCheckDigit(BarcodeType type, string text, string read)
        {
            // Readings differ from the text: EAN13 and EAN8 append a check digit to 12 and 7
            // digits, ISBN drops its hyphens, while the UPCA and Code39 values read back
            // unchanged.
            Bitmap page = Pages.Template(new BarcodePrintObject() { BarcodeType = type, Text = text, Location = Box.Location, Size = Box.Size });

            Assert.Equal(read, Pages.Decode(page, Box));
        }

        [Fact]
        public void BarcodePrintsTheValueOfItsPropertyAndTheTextUnderTheBars()
        {
            // PropertyName makes the printed value come from DocumentProperties["Article"], so
            // "0000000" in Text must not be what decodes.
            BarcodePrintObject barcode = new BarcodePrintObject() { Text = "0000000", BarcodeType = BarcodeType.EAN8, PropertyName = "Article", Location = Box.Location, Size = Box.Size };
            PlainTextPrintDocument doc = new PlainTextPrintDocument() { Template = new DocumentTemplate() };
            doc.Template.AddPrintObject(barcode);
            doc.DocumentProperties["Article"] = "9638507";

            Bitmap page = Pages.Preview(doc).Single();

            Assert.Equal("96385074", Pages.Decode(page, Box));
            // The text stands centred under the bars, in the strip of one line that they leave free
            Assert.True(Pages.Count(page, Color.Black, new Rectangle(Box.X + 150, Box.Bottom - 10, 100, 10)) > 30);
            // Black text in x 250 to 350 of the bottom 10-pixel strip but none in x 100 to 200
            // shows the text is centred rather than left-aligned.
            Assert.Equal(0, Pages.Count(page, Color.Black, new Rectangle(Box.X, Box.Bottom - 10, 100, 10)));
        }

        private static void AssertCrossedBox(Bitmap page)
        {
            Assert.Null(Pages.Decode(page, Box));
            for (int i = 10; i < Box.Height - 10; i += 10)
            {
                // Steps along both diagonals: for i = 10, x = 100 + 10 * 400 / 160 = 125, so
                // points 125,110 and 125,250 are checked.
                int x = Box.X + i * Box.Width / Box.Height;
                Assert.True(Pages.Count(page, Color.Black, new Rectangle(x - 2, Box.Y + i - 2, 5, 5)) > 0);
                Assert.True(Pages.Count(page, Color.Black, new Rectangle(x - 2, Box.Bottom - i - 2, 5, 5)) > 0);
            }
        }

        [Theory]
        [InlineData(BarcodeType.EAN13, "59012341234A")]
        [InlineData(BarcodeType.EAN8, "123")]
        [InlineData(BarcodeType.UPCA, "")]
        [InlineData(BarcodeType.Code39, "caf\u00e9")]
        public void BarcodeDrawsACrossedBoxForTextItCannotEncode(BarcodeType type, string text)
        {
            AssertCrossedBox(Pages.Template(new BarcodePrintObject() { BarcodeType = type, Text = text, Location = Box.Location, Size = Box.Size }));
        }

        [Theory]
        [InlineData(QRMode.MODE_NUMBER, QRErrorCorrectionLevel.L, "0123456789")]
        [InlineData(QRMode.MODE_ALPHA_NUM, QRErrorCorrectionLevel.M, "HELLO WORLD $%*+-./:")]
        [InlineData(QRMode.MODE_ALPHA_NUM, QRErrorCorrectionLevel.Q, "123")]
        [InlineData(QRMode.MODE_8BIT_BYTE, QRErrorCorrectionLevel.H, "hello, world")]
        [InlineData(QRMode.MODE_KANJI, QRErrorCorrectionLevel.M, "\u65e5\u672c")]
        public void QRCodePrintsACodeThatReadsBack(QRMode mode, QRErrorCorrectionLevel level, string text)
        {
            Bitmap page = Pages.Template(new QRCodePrintObject() { QRMode = mode, QRErrorCorrectionLevel = level, Text = text, Location = Box.Location, Size = Box.Size });

            Assert.Equal(text, Pages.Decode(page, Box));
        }

        [Theory]
        [InlineData(QRMode.MODE_NUMBER, "12A")]
        [InlineData(QRMode.MODE_ALPHA_NUM, "lower")]
        [InlineData(QRMode.MODE_KANJI, "ABC")]
        public void QRCodeDrawsACrossedBoxForTextThatDoesNotSuitItsMode(QRMode mode, string text)
        {
            AssertCrossedBox(Pages.Template(new QRCodePrintObject() { QRMode = mode, Text = text, Location = Box.Location, Size = Box.Size }));
        }
    }
}
