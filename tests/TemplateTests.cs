/*
 * Tests for the document template. One test prints a template's objects over a paged table
 * document and checks the preview bitmaps and PDF text of every page. One checks that each kind of
 * print object survives a save to XML and a load back, through the shared RoundTrip helper. Others
 * check that loading skips elements of no known kind, that editing calls keep the list in print
 * order, and that the collection takes positions in hundredths of an inch or in millimetres.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace JalteRen.PrinterHelper.Tests
{
    public class TemplateTests
    {
        [Fact]
        public void TemplatePrintsItsObjectsPageNumbersAndPropertiesOnEveryPageAndTheContentInsideItsArea()
        {
            // Seventy rows make the table run past one content area, and the test expects exactly
            // 3 pages from them.
            object[,] data = new object[70, 2];
            for (int r = 0; r < 70; r++)
            {
                data[r, 0] = "cell";
                data[r, 1] = "value";
            }
            // The lime header colour lets the assertions find where the table was drawn by
            // counting lime pixels.
            ArrayDataPrintDocument doc = new ArrayDataPrintDocument() { Data = data, HeaderBackColor = Color.Lime, Template = new DocumentTemplate() };
            doc.Columns.Add(new ArrayDataColumn("Name"));
            doc.DocumentProperties["Customer"] = "ACME";
            doc.DocumentProperties["Order"] = "ORDER 42";
            // The assertions read bitmap pixels at these same coordinates, so the area's placement
            // on the page is checked directly.
            Rectangle area = new Rectangle(50, 150, 350, 400);
            doc.Template.AddPrintObject(new TextPrintObject("page") { PropertyName = "PageNumber", Location = new Point(30, 20), Size = new Size(100, 30) });
            doc.Template.AddPrintObject(new TextPrintObject("customer") { PropertyName = "Customer", Location = new Point(200, 20), Size = new Size(200, 30) });
            // The decoded code must read "ORDER 42" and not "DUMMY", so a bound property value is
            // printed in place of the object's own Text.
            doc.Template.AddPrintObject(new QRCodePrintObject() { Text = "DUMMY", PropertyName = "Order", Location = new Point(450, 20), Size = new Size(120, 120) });
            // The pixel (500, 230) is the ellipse's centre: 450 + 100/2 and 200 + 60/2.
            doc.Template.AddPrintObject(new EllipsePrintObject() { FillColor = Color.Red, Location = new Point(450, 200), Size = new Size(100, 60) });
            // A 100 by 100 frame is about 400 pixels around. The rectangle is 101 wide and high so
            // that border lines drawn on the right and bottom edges are counted.
            doc.Template.AddPrintObject(new FixedTablePrintObject() { BorderColor = Color.Blue, Location = new Point(450, 300), Size = new Size(100, 100) });
            doc.Template.AddPrintObject(new ContentAreaPrintObject() { BackColor = Color.Purple, Location = area.Location, Size = area.Size });

            // The same document is rendered twice: once to bitmaps for pixel checks, and once to
            // PDF for the text on each page.
            Bitmap[] pages = Pages.Preview(doc);
            string[] printed = Pages.PrintToPdf(doc);

            Assert.Equal(3, pages.Length);
            foreach (Bitmap page in pages)
            {
                Assert.Equal("ORDER 42", Pages.Decode(page, new Rectangle(450, 20, 120, 120)));
                Assert.Equal(Color.Red.ToArgb(), page.GetPixel(500, 230).ToArgb());
                Assert.True(Pages.Count(page, Color.Blue, new Rectangle(450, 300, 101, 101)) > 400);
                // The table starts at the top of the content area and stays inside it; the area itself prints nothing
                Assert.True(Pages.Count(page, Color.Lime, new Rectangle(area.X, area.Y, area.Width, 10)) > 300);
                // Every lime pixel on the page lies inside the area, so the table never spills
                // outside it.
                Assert.Equal(Pages.Count(page, Color.Lime), Pages.Count(page, Color.Lime, area));
                // The area's purple back colour never appears anywhere on the page.
                Assert.Equal(0, Pages.Count(page, Color.Purple));
                // This strip runs from 551 to 700, just below the area, and must hold no black
                // text.
                Assert.Equal(0, Pages.Count(page, Color.Black, new Rectangle(area.X, area.Bottom + 1, area.Width, 150)));
            }
            // The first page is full: its rows reach the last 50 units of the area, from 500 to
            // 550.
            Assert.True(Pages.Count(pages[0], Color.Black, new Rectangle(area.X, area.Bottom - 50, area.Width, 50)) > 100);
            Assert.Equal(3, printed.Length);
            for (int i = 0; i < 3; i++)
            {
                string[] words = Pages.Words(printed[i]);
                // The only all-digit word on page i must be i + 1.
                Assert.Equal(new[] { "" + (i + 1) }, words.Where(w => w.All(char.IsDigit)));
                Assert.Contains("ACME", words);
            }
        }

        /// <summary>
        /// The helper saves a one-object template to a temporary file and loads it back into the
        /// same template. Single then proves that loading replaces the existing objects rather than
        /// adding to them. Colours are compared with ToArgb because Color equality also weighs
        /// whether a colour is named.
        /// </summary>
        private static T RoundTrip<T>(T po) where T : PrintObject
        {
            DocumentTemplate template = new DocumentTemplate();
            template.AddPrintObject(po);
            string file = Path.GetTempFileName();
            template.SaveToXml(file);
            template.LoadFromXml(file);
            File.Delete(file);
            PrintObject loaded = template.PrintObjects.Single();
            Assert.IsType<T>(loaded);
            Assert.Equal(po.Name, loaded.Name);
            Assert.Equal(po.Text, loaded.Text);
            Assert.Equal(po.Location, loaded.Location);
            Assert.Equal(po.Size, loaded.Size);
            Assert.Equal(po.Font, loaded.Font);
            Assert.Equal(po.ForeColor.ToArgb(), loaded.ForeColor.ToArgb());
            Assert.Equal(po.BackColor.ToArgb(), loaded.BackColor.ToArgb());
            Assert.Equal(po.Padding, loaded.Padding);
            Assert.Equal(po.PropertyName, loaded.PropertyName);
            return (T)loaded;
        }

        [Fact]
        public void EveryKindOfPrintObjectComesBackFromXmlAsItWasSaved()
        {
            // The line break, the XML special characters and the quotes check escaping, and the
            // bold italic font checks that style flags survive.
            TextPrintObject text = RoundTrip(new TextPrintObject("two\r\nlines <&> \"quoted\"", new Font("DejaVu Serif", 14, FontStyle.Bold | FontStyle.Italic))
            {
                Name = "text1", Location = new Point(10, 20), Size = new Size(200, 30), ForeColor = Color.Red, BackColor = Color.FromArgb(1, 2, 3),
                Padding = new Padding(1, 2, 3, 4), PropertyName = "Customer", ShowTopBorder = true, ShowRightBorder = true, BorderWidth = 3,
                BorderColor = Color.Green, BorderFrameStyle = DashStyle.Dot, HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = System.Windows.Forms.VisualStyles.VerticalAlignment.Bottom, AutoSize = true
            });
            // Only the two borders that were set come back on.
            Assert.True(text.ShowTopBorder && text.ShowRightBorder && !text.ShowLeftBorder && !text.ShowBottomBorder);
            Assert.Equal(3, text.BorderWidth);
            Assert.Equal(Color.Green, text.BorderColor);
            Assert.Equal(DashStyle.Dot, text.BorderFrameStyle);
            Assert.Equal(HorizontalAlignment.Right, text.HorizontalAlignment);
            Assert.Equal(System.Windows.Forms.VisualStyles.VerticalAlignment.Bottom, text.VerticalAlignment);
            Assert.True(text.AutoSize);

            EllipsePrintObject ellipse = RoundTrip(new EllipsePrintObject() { Name = "ellipse1", FillColor = Color.Blue, BorderWidth = 4 });
            Assert.Equal(Color.Blue, ellipse.FillColor);
            Assert.Equal(4, ellipse.BorderWidth);

            FixedTablePrintObject table = RoundTrip(new FixedTablePrintObject()
            {
                Name = "table1", RowCount = 2, ColumnCount = 3, BorderWidth = 2, BorderColor = Color.Navy, CellPadding = new Padding(5, 6, 7, 8),
                HorizontalAlignment = HorizontalAlignment.Left, Padding = new Padding(9), Data = new object[,] { { "a", "b", "c" }, { "d", "e", "f <&>" } }
            });
            Assert.Equal(new object[,] { { "a", "b", "c" }, { "d", "e", "f <&>" } }, table.Data);
            Assert.Equal(new Padding(5, 6, 7, 8), table.CellPadding);
            Assert.Equal(Color.Navy, table.BorderColor);
            Assert.Equal(HorizontalAlignment.Left, table.HorizontalAlignment);
            // Counts raised past the data: the cells with no data are saved empty
            table = RoundTrip(new FixedTablePrintObject() { RowCount = 2, ColumnCount = 2, Data = new object[,] { { "a" } } });
            // The 2 by 2 grid is filled out with empty strings where the 1 by 1 data had no cell.
            Assert.Equal(new object[,] { { "a", "" }, { "", "" } }, table.Data);

            BarcodePrintObject barcode = RoundTrip(new BarcodePrintObject() { Name = "barcode1", Text = "HELLO", BarcodeType = BarcodeType.Code39 });
            Assert.Equal(BarcodeType.Code39, barcode.BarcodeType);

            QRCodePrintObject qr = RoundTrip(new QRCodePrintObject() { Name = "qr1", Text = "x", QRMode = QRMode.MODE_8BIT_BYTE, QRErrorCorrectionLevel = QRErrorCorrectionLevel.Q });
            Assert.Equal(QRMode.MODE_8BIT_BYTE, qr.QRMode);
            Assert.Equal(QRErrorCorrectionLevel.Q, qr.QRErrorCorrectionLevel);

            // A content area has no extra settings, so only the common properties are compared.
            RoundTrip(new ContentAreaPrintObject() { Name = "area1", BackColor = Color.MistyRose });
        }

        [Fact]
        public void LoadingSkipsAnElementOfNoKnownKind()
        {
            string file = Path.GetTempFileName();
            // The comment, the unknown element, the bare PrintObject element and PageInfo must not
            // become print objects. Only the ellipse is loaded.
            File.WriteAllText(file, "<?xml version=\"1.0\"?><DocumentTemplate><!-- a note --><Unknown /><PrintObject /><PageInfo />"
                + "<EllipsePrintObject name=\"e\" text=\"\" x=\"1\" y=\"2\" width=\"3\" height=\"4\" font=\"Arial, 8pt\" foreColor=\"Black\" backColor=\"Transparent\" padding=\"0,0,0,0\" propertyName=\"\">"
                + "<BorderWidth value=\"1\" /><FillColor value=\"Red\" /></EllipsePrintObject></DocumentTemplate>");
            DocumentTemplate template = new DocumentTemplate();

            template.LoadFromXml(file);

            File.Delete(file);
            Assert.Equal("e", template.PrintObjects.Single().Name);
            Assert.IsType<EllipsePrintObject>(template.PrintObjects[0]);
        }

        [Fact]
        public void TemplateEditingKeepsTheObjectsInPrintOrder()
        {
            DocumentTemplate template = new DocumentTemplate();
            TextPrintObject a = new TextPrintObject("a"), b = new TextPrintObject("b"), c = new TextPrintObject("c");
            template.AddPrintObject(a);
            template.AddPrintObject(b);
            template.AddPrintObject(c);

            // Bringing an object to the front moves it to the end of the list, so it prints last.
            template.BringToFront(a);
            Assert.Equal(new PrintObject[] { b, c, a }, template.PrintObjects);
            template.SendToBack(a);
            Assert.Equal(new PrintObject[] { a, b, c }, template.PrintObjects);
            template.RemovePrintObject(b);
            // Removing an object that is already gone leaves the list unchanged.
            template.RemovePrintObject(b);
            Assert.Equal(new PrintObject[] { a, c }, template.PrintObjects);
            // An index past the end is ignored, with no exception.
            template.RemovePrintObjectAt(5);
            template.RemovePrintObjectAt(0);
            Assert.Equal(new PrintObject[] { c }, template.PrintObjects);
            // Text objects alone do not count as a content area.
            Assert.False(template.ContainsContentArea);
            template.AddPrintObject(new ContentAreaPrintObject() { Location = new Point(1, 2), Size = new Size(3, 4) });
            Assert.True(template.ContainsContentArea);
            Assert.Equal(new Rectangle(1, 2, 3, 4), template.GetContentArea());
            template.Clear();
            Assert.Empty(template.PrintObjects);
        }

        [Fact]
        public void CollectionPlacesObjectsInHundredthsOfAnInchOrInMillimetres()
        {
            PrintObjectCollection objects = new PrintObjectCollection();
            // Plain Add takes the position unchanged, in hundredths of an inch.
            objects.Add(new EllipsePrintObject(), 30, 40);
            // 254 mm is 10 inches, or 1000 hundredths, and 127 mm is 5 inches, or 500 hundredths.
            objects.AddAtMillimeter(new EllipsePrintObject(), 254, 127);

            Assert.Equal(new Point(30, 40), objects[0].Location);
            Assert.Equal(new Point(1000, 500), objects[1].Location);
        }
    }
}
