/*
 * xUnit tests that drive a shown FormCreator window through its named menu and toolbar items and
 * check the page panel, the print objects on it, the object combo box, the dialogs it opens and
 * what it prints. xUnit builds a new class instance for every test, so each test gets its own
 * form, shown in the constructor and disposed in Dispose. Click and Add are the common path: Add
 * clicks an add item and returns the last control the page panel gained. Tests that expect a
 * dialog set up its handler before the click that opens it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JalteRen.PrinterHelper;
using JalteRen.PrinterHelper.Tests;
using Xunit;

namespace FormCreator.Tests
{
    public class FormCreatorTests : IDisposable
    {
        private readonly FormCreator form = new FormCreator();

        public FormCreatorTests()
        {
            form.Show();
            Ui.DoEvents();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private Panel Page
        {
            get { return Ui.Field<Panel>(form, "panelPage"); }
        }

        private void Click(string item)
        {
            Ui.Field<ToolStripItem>(form, item).PerformClick();
            Ui.DoEvents();
        }

        private PrintObject Add(string button)
        {
            Click(button);
            // Relies on the form appending each new object, so the last control of the page panel
            // is the one just added.
            return (PrintObject)Page.Controls[Page.Controls.Count - 1];
        }

        /// <summary>
        /// Opens the object's context menu as a right-click on it does under Mono: the menu takes
        /// the object as its source control, then shows
        /// </summary>
        private void OpenContextMenu(Control c)
        {
            ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(form, "contextMenuStrip1");
            Ui.Call(menu, "SetSourceControl", c);
            menu.Show(c, new Point(5, 5));
            Ui.DoEvents();
        }

        /// <summary>
        /// The pages that a print preview dialog shows, once it has made them
        /// </summary>
        private static PreviewPageInfo[] PreviewPages(Form dialog)
        {
            // Returns the preview control's page_infos member; callers treat null as pages not
            // made yet.
            return Ui.Field<PreviewPageInfo[]>(((PrintPreviewDialog)dialog).PrintPreviewControl, "page_infos");
        }

        [Fact]
        public void StartShowsTheVersionTheLicenceAndAnEmptyA4PageWithItsDashedMargin()
        {
            // The title joins the product name, V, the version and the licence text.
            Assert.Equal("FormCreatorV1.0.0.0 - unlicensed TEST version", form.Text);
            // 826 by 1169 hundredths of an inch is A4, the same size FormNewForm offers by
            // default.
            Assert.Equal(new Size(826, 1169), Page.Size);
            Assert.Empty(Page.Controls);
            Assert.False(Ui.Field<ToolStripMenuItem>(form, "mnuItemSave").Enabled);
            using (Bitmap b = new Bitmap(826, 1169))
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.White);
                    Ui.Call(form, "panelPage_Paint", Page, new PaintEventArgs(g, new Rectangle(0, 0, 826, 1169)));
                }
                // Counts black pixels along the top margin line at y 10 from x 10 to 815, the 806
                // pixels between 10 px margins; a solid line would give 806 and a missing one 0,
                // so 300 to 700 means dashes.
                int dashes = Enumerable.Range(10, 806).Count(x => b.GetPixel(x, 10).ToArgb() == Color.Black.ToArgb());
                Assert.InRange(dashes, 300, 700);
                // (10, 1158) is the margin's bottom-left corner, 10 pixels above the last row
                // 1168; the middle stays white on an empty page.
                Assert.Equal(Color.Black.ToArgb(), b.GetPixel(10, 1158).ToArgb());
                Assert.Equal(Color.White.ToArgb(), b.GetPixel(400, 500).ToArgb());
            }
        }

        [Fact]
        public void NewAsksForThePageSizeAndOkResizesAndClearsThePage()
        {
            // An object is added first so that clearing the page on OK can be seen.
            Add("mnuItemAddEllipsePrintObject");
            Ui.WhenShown<FormNewForm>(dialog =>
            {
                Assert.Equal(826, dialog.PageWidth);
                Assert.Equal(1169, dialog.PageHeight);
                Ui.Field<NumericUpDown>(dialog, "numericUpDownWidth").Value = 500;
                Ui.Field<NumericUpDown>(dialog, "numericUpDownHeight").Value = 700;
                Ui.Click(dialog, "OK");
            });

            Click("mnuItemNew");

            Assert.Equal(new Size(500, 700), Page.Size);
            Assert.Empty(Page.Controls);
            // The combo box of object names is emptied along with the page.
            Assert.Empty(Ui.Field<ComboBox>(form, "comboBoxSelectedObject").Items);
        }

        [Fact]
        public void NewCancelledFromTheToolbarChangesNothing()
        {
            PrintObject ellipse = Add("mnuItemAddEllipsePrintObject");
            Ui.WhenShown<FormNewForm>(dialog =>
            {
                Ui.Field<NumericUpDown>(dialog, "numericUpDownWidth").Value = 500;
                Ui.Click(dialog, "Cancel");
            });

            // The toolbar twin of the New menu item; Cancel must leave the size and the objects as
            // they were.
            Click("mnuItemNewTS");

            Assert.Equal(new Size(826, 1169), Page.Size);
            Assert.Same(ellipse, Page.Controls.Cast<Control>().Single());
        }

        [Fact]
        public void ToolbarAddsEachKindOfObjectWithAUniqueName()
        {
            string[] buttons = { "mnuItemAddTextPrintObject", "mnuItemAddContentArea", "mnuItemAddFixedTablePrintObject", "mnuItemAddEllipsePrintObject", "mnuItemAddBarcode", "mnuItemAddQRCode", "mnuItemAddTextPrintObject" };
            PrintObject[] added = buttons.Select(Add).ToArray();

            Assert.Equal(new[] { typeof(TextPrintObject), typeof(ContentAreaPrintObject), typeof(FixedTablePrintObject), typeof(EllipsePrintObject), typeof(BarcodePrintObject), typeof(QRCodePrintObject), typeof(TextPrintObject) }, added.Select(p => p.GetType()));
            // Names follow the kind plus a counter kept per kind: the second text object becomes
            // textPrintObject2 while the other kinds are still at 1.
            Assert.Equal(new[] { "textPrintObject1", "contentAreaPrintObject1", "fixedTablePrintObject1", "ellipsePrintObject1", "barcodePrintObject1", "qrCodePrintObject1", "textPrintObject2" }, added.Select(p => p.Name));
            // The combo box lists the names in the order the objects were added.
            Assert.Equal(added.Select(p => p.Name), Ui.Field<ComboBox>(form, "comboBoxSelectedObject").Items.Cast<string>());
            // The toolbar sets defaults per kind: a MistyRose content area, UPC-A barcodes and
            // DUMMY as QR text.
            Assert.Equal(Color.MistyRose, added[1].BackColor);
            Assert.Equal(BarcodeType.UPCA, ((BarcodePrintObject)added[4]).BarcodeType);
            Assert.Equal("DUMMY", added[5].Text);
        }

        [Fact]
        public void SelectingAnObjectShowsItsPropertiesAndAnEditRepaintsIt()
        {
            TextPrintObject text = (TextPrintObject)Add("mnuItemAddTextPrintObject");
            PrintObject ellipse = Add("mnuItemAddEllipsePrintObject");
            PropertyGrid grid = Ui.Field<PropertyGrid>(form, "propertyGrid1");
            ComboBox combo = Ui.Field<ComboBox>(form, "comboBoxSelectedObject");

            // A click on an object selects it in both the property grid and the combo box.
            Ui.Call(text, "OnClick", EventArgs.Empty);
            Assert.Same(text, grid.SelectedObject);
            Assert.Equal("textPrintObject1", combo.SelectedItem);

            // Choosing a name in the combo box selects that object in the grid.
            combo.SelectedItem = "ellipsePrintObject1";
            Assert.Same(ellipse, grid.SelectedObject);

            combo.SelectedItem = "textPrintObject1";
            Ui.DoEvents();
            // The counter starts only after the selection change, so a paint counted here comes
            // from the property edit.
            int paints = 0;
            text.Paint += (s, e) => paints++;
            PropertyDescriptor border = TypeDescriptor.GetProperties(text)["ShowTopBorder"];
            border.SetValue(text, true);
            // The edit goes through the property descriptor, then the grid's value-changed event
            // is raised, which must make the form repaint the object.
            Ui.Call(grid, "OnPropertyValueChanged", new PropertyValueChangedEventArgs(grid.SelectedGridItem, false));
            Assert.True(paints > 0);
        }

        [Fact]
        public void DraggingAnObjectMovesIt()
        {
            PrintObject ellipse = Add("mnuItemAddEllipsePrintObject");
            ellipse.Location = new Point(100, 100);

            // Pressed at (5, 5) and moved to (25, 15), the object moves by (20, 10) to (120, 110);
            // the move after release has no button and must not move it.
            Ui.Call(ellipse, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Ui.Call(ellipse, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 25, 15, 0));
            Ui.Call(ellipse, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 25, 15, 0));
            Ui.Call(ellipse, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 50, 50, 0));

            Assert.Equal(new Point(120, 110), ellipse.Location);
        }

        [Fact]
        public void ContextMenuOrdersAlignsAndDeletesTheObject()
        {
            PrintObject first = Add("mnuItemAddEllipsePrintObject");
            PrintObject second = Add("mnuItemAddEllipsePrintObject");
            second.Location = new Point(300, 400);

            OpenContextMenu(second);
            Click("menuItemBringToFront");
            // Bring to front puts the object at child index 0, the top of the z-order; send to
            // back puts it last, here 1 of 2.
            Assert.Equal(0, Page.Controls.GetChildIndex(second));
            Click("menuItemSendToBack");
            Assert.Equal(1, Page.Controls.GetChildIndex(second));

            // Alignment keeps the 10 px page margin with the 100 by 100 ellipse: left 10, right
            // 826 - 10 - 100 = 716, top 10, bottom 1169 - 10 - 100 = 1059.
            Click("mnuItemHAlignLeft");
            Assert.Equal(new Point(10, 400), second.Location);
            // Centring gives 363 = (826 - 100) / 2, and (1169 - 100) / 2 = 534.5 gives 534.
            Click("mnuItemHAlignCenter");
            Assert.Equal(new Point(363, 400), second.Location);
            Click("mnuItemHAlignRight");
            Assert.Equal(new Point(716, 400), second.Location);
            Click("mnuItemVAlignTop");
            Assert.Equal(new Point(716, 10), second.Location);
            Click("mnuItemVAlignCenter");
            Assert.Equal(new Point(716, 534), second.Location);
            Click("mnuItemVAlignBottom");
            Assert.Equal(new Point(716, 1059), second.Location);
            // Fill keeps the margin on both sides: 826 - 20 = 806 wide and 1169 - 20 = 1149 high,
            // starting at 10.
            Click("mnuItemHAlignFill");
            Assert.Equal(new Rectangle(10, 1059, 806, 100), second.Bounds);
            Click("mnuItemVAlignFill");
            Assert.Equal(new Rectangle(10, 10, 806, 1149), second.Bounds);

            Click("deleteControlToolStripMenuItem");
            Assert.Same(first, Page.Controls.Cast<Control>().Single());
            // Deleting also removes the name from the combo box.
            Assert.Equal(new[] { first.Name }, Ui.Field<ComboBox>(form, "comboBoxSelectedObject").Items.Cast<string>());
        }

        [Fact]
        public void DeleteKeyDeletesTheSelectedObjectUnderThePointerOnly()
        {
            PrintObject ellipse = Add("mnuItemAddEllipsePrintObject");
            Ui.Call(ellipse, "OnClick", EventArgs.Empty);

            // The ellipse is 100 by 100, so (150, 150) lies outside it and Delete does nothing;
            // (50, 50) lies inside and deletes it.
            Cursor.Position = ellipse.PointToScreen(new Point(150, 150));
            Ui.Call(form, "OnKeyUp", new KeyEventArgs(Keys.Delete));
            Assert.Single(Page.Controls);

            Cursor.Position = ellipse.PointToScreen(new Point(50, 50));
            Ui.Call(form, "OnKeyUp", new KeyEventArgs(Keys.Delete));
            Assert.Empty(Page.Controls);
        }

        private void Open(string file)
        {
            Ui.WhenShown(f => f.Text == "Open", dialog =>
            {
                // The file-name box is taken as the combo box whose Top equals that of the File
                // name: label.
                Ui.Find<ComboBox>(dialog, c => c.Top == Ui.Find<Label>(dialog, l => l.Text == "File name:").Top).Text = file;
                Ui.Click(dialog, "Open");
            });
            // The Open dialog handler is set up before the Load item is clicked.
            Click("mnuItemLoad");
        }

        [Fact]
        public void OpenLoadsATemplateOntoThePageAndSaveShowsTheLicenceMessage()
        {
            DocumentTemplate template = new DocumentTemplate();
            template.AddPrintObject(new TextPrintObject("Hello") { Name = "title", Location = new Point(40, 50), Size = new Size(200, 30) });
            template.AddPrintObject(new QRCodePrintObject() { Name = "code", Text = "QR", Location = new Point(300, 50), Size = new Size(100, 100) });
            string file = Path.Combine(Path.GetTempPath(), "formcreator-open-test.xml");
            template.SaveToXml(file);

            Open(file);
            // The file is deleted at once; the checks below see only what was loaded onto the
            // page.
            File.Delete(file);

            Assert.Equal(new[] { "title", "code" }, Page.Controls.Cast<Control>().Select(c => c.Name));
            Assert.Equal(new Rectangle(40, 50, 200, 30), Page.Controls[0].Bounds);
            Assert.Equal("QR", Page.Controls[1].Text);
            // Loading a template enables Save.
            Assert.True(Ui.Field<ToolStripMenuItem>(form, "mnuItemSave").Enabled);

            string message = null;
            Ui.WhenShown(f => f.Text == "TEST Version", box =>
            {
                message = Ui.Field<string>(box, "msgbox_text");
                Ui.Click(box, "OK");
            });
            // Save from the toolbar shows the licence message instead of writing, and Save As
            // stays disabled.
            Click("mnuItemSaveTS");
            Assert.Equal("Saving of template data is\nnot available in the unlicensed\ntest version.", message);
            Assert.False(Ui.Field<ToolStripMenuItem>(form, "mnuItemSaveAs").Enabled);
        }

        [Fact]
        public void OpenSkipsCommentsAndKeepsThePageWhenTheFileHoldsNoTemplate()
        {
            DocumentTemplate template = new DocumentTemplate();
            template.AddPrintObject(new EllipsePrintObject() { Name = "kept" });
            string file = Path.Combine(Path.GetTempPath(), "formcreator-open-test.xml");
            template.SaveToXml(file);
            // A comment is put as the first child of DocumentTemplate, so loading must skip nodes
            // that are not elements.
            File.WriteAllText(file, File.ReadAllText(file).Replace("<DocumentTemplate>", "<DocumentTemplate><!-- a note -->"));

            Open(file);
            Assert.Equal("kept", Page.Controls.Cast<Control>().Single().Name);

            // A file with another root and one that is not XML both show the same message and
            // leave the loaded page as it was.
            foreach (string content in new[] { "<Other />", "not XML" })
            {
                File.WriteAllText(file, content);
                string message = null;
                Ui.WhenShown(f => f.Text == "FormCreator", box =>
                {
                    message = Ui.Field<string>(box, "msgbox_text");
                    Ui.Click(box, "OK");
                });
                Open(file);
                Assert.Equal("The file holds no document template.", message);
                Assert.Equal("kept", Page.Controls.Cast<Control>().Single().Name);
            }
            File.Delete(file);
        }

        [Fact]
        public void PreviewShowsThePageObjects()
        {
            PrintObject ellipse = Add("mnuItemAddEllipsePrintObject");
            // The 100 by 100 ellipse at (200, 100) is filled red, so its centre (250, 150) is red
            // and (150, 150), left of it, is white page.
            ellipse.Location = new Point(200, 100);
            ((EllipsePrintObject)ellipse).FillColor = Color.Red;
            Bitmap[] pages = null;
            Ui.WhenShown(f => f is PrintPreviewDialog && PreviewPages(f) != null, dialog =>
            {
                // The preview images are copied with new Bitmap before the dialog closes.
                pages = PreviewPages(dialog).Select(p => new Bitmap(p.Image)).ToArray();
                dialog.Close();
            });

            Click("mnuItemPagePreviewTS");

            Bitmap page = pages.Single();
            Assert.Equal(Color.Red.ToArgb(), page.GetPixel(250, 150).ToArgb());
            Assert.Equal(Color.White.ToArgb(), page.GetPixel(150, 150).ToArgb());
        }

        [Fact]
        public void PrintPrintsThePageObjectsOnThePrinterChosenInTheDialog()
        {
            PrintObject text = Add("mnuItemAddTextPrintObject");
            text.Text = "Printed from FormCreator";
            text.Size = new Size(300, 30);
            string printer = null;
            Ui.WhenShown(f => f.Text == "Print", dialog =>
            {
                // The printer chosen in the Print dialog must be the one named PDF.
                printer = Ui.Find<ComboBox>(dialog, c => true).Text;
                Ui.Click(dialog, "OK");
            });

            string[] printed = Pages.PrintToPdf(() => Click("mnuItemPrint"));

            Assert.Equal("PDF", printer);
            // The printed page's text, trimmed, is exactly the object's text.
            Assert.Equal("Printed from FormCreator", printed.Single().Trim());
        }

        [Fact]
        public void PrintAfterAPreviewStillPrintsOnThePrinter()
        {
            PrintObject text = Add("mnuItemAddTextPrintObject");
            text.Text = "Printed after a preview";
            text.Size = new Size(300, 30);
            // A preview comes first; printing after it must still give one printed page with the
            // text.
            Ui.WhenShown(f => f is PrintPreviewDialog && PreviewPages(f) != null, dialog => dialog.Close());
            Click("mnuItemPagePreview");
            Ui.WhenShown(f => f.Text == "Print", dialog => Ui.Click(dialog, "OK"));

            string[] printed = Pages.PrintToPdf(() => Click("mnuItemPrint"));

            Assert.Equal("Printed after a preview", printed.Single().Trim());
        }

        [Fact]
        public void AboutShowsTheVersionAndTheLicence()
        {
            string[] labels = null;
            Ui.WhenShown<FormAbout>(about =>
            {
                labels = about.Controls.OfType<Label>().Select(l => l.Text).ToArray();
                Ui.Click(about, "OK");
            });

            Click("mnuItemAbout");

            Assert.Contains("Version 1.0.0.0", labels);
            Assert.Contains("unlicensed TEST version", labels);
            // OK closes the About box, so no FormAbout stays open.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is FormAbout);
        }

        [Fact]
        public void ExitClosesTheProgram()
        {
            Click("mnuItemExit");

            // Exit disposes the main form.
            Assert.True(form.IsDisposed);
        }
    }
}
