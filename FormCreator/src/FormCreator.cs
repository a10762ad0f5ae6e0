/*
 * Runs a page-template editor: print objects are WinForms controls placed on a page panel,
 * selected by click or by name in a combo box, edited in a property grid, and moved by dragging or
 * by the context menu's alignment items. AddControl and RemoveControl are the single paths in and
 * out of the page, and they keep the combo box list, the selection field and the property grid in
 * step. Printing and preview go through one PrintDocument, whose begin, page and end events pass
 * every PrintObject-derived control on the page its own print call. Loading reads an XML file and
 * rebuilds the page from the children of its first DocumentTemplate element, while both save paths
 * only show a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Drawing.Printing;
using JalteRen.PrinterHelper;
using System.Reflection;

namespace FormCreator
{
    public partial class FormCreator : Form
    {
        /// <summary>
        /// Page-panel coordinates of the dashed print border; the border painting and all alignment
        /// items measure against these same four values.
        /// </summary>
        private Margins PrinterMargins = new Margins(10, 10, 10, 10);

        public FormCreator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The page panel gets its own click handler, so clicking empty page area selects the panel
        /// itself and shows its properties. A Panel1MinSize of 0 lets the splitter distance of 0
        /// collapse the top pane, leaving the combo box and property grid the whole right side.
        /// </summary>
        private void FormCreator_Load(object sender, EventArgs e)
        {
            this.Text += "V" + GetVersion();
            this.Text += " - unlicensed TEST version";
            mnuItemSaveAs.Enabled = false;
            CurrentFileName = "";

            panelPage.Size = new Size(826, 1169);

            panelPage.Click += Control_Click;
            splitContainer2.Panel1MinSize = 0;
            splitContainer2.SplitterDistance = 0;
        }

        /// <summary>
        /// Delete removes the selected control only while the mouse pointer is over it; the form
        /// sees the key before child controls because KeyPreview is set on it.
        /// </summary>
        private void FormCreator_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (SelectedControl != null)
                {
                    if (SelectedControl.ClientRectangle.Contains(SelectedControl.PointToClient(Cursor.Position)))
                    {
                        RemoveControl(SelectedControl);
                        e.Handled = true;
                    }
                }
            }
        }

        private void mnuItemNew_Click(object sender, EventArgs e)
        {
            NewForm();
        }

        /// <summary>
        /// The page is resized and cleared only when the dialog returns OK; on cancel the current
        /// page stays as it is.
        /// </summary>
        private void NewForm()
        {
            FormNewForm form = new FormNewForm();
            if (form.ShowDialog() == DialogResult.OK)
            {
                int width = form.PageWidth;
                int height = form.PageHeight;
                panelPage.Size = new Size(width, height);
                Clear();
            }
            form.Dispose();
        }

        /// <summary>
        /// The controls are copied into an ArrayList first because RemoveControl takes each one out
        /// of panelPage.Controls, and enumerating that collection directly while removing from it
        /// would fail.
        /// </summary>
        private void Clear()
        {
            foreach (Control c in new System.Collections.ArrayList(panelPage.Controls))
            {
                RemoveControl(c);
            }
            panelPage.Controls.Clear();
            comboBoxSelectedObject.Items.Clear();
            panelPage.Refresh();
        }

        private void panelPage_Paint(object sender, PaintEventArgs e)
        {
            using (Pen p = new Pen(Color.Black))
            {
                p.Width = 1.0f;
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                // With the 826 by 1169 start page and 10 pixel margins the border is drawn at (10,
                // 10) with size 806 by 1149.
                e.Graphics.DrawRectangle(p, PrinterMargins.Left, PrinterMargins.Top, panelPage.Width - PrinterMargins.Left - PrinterMargins.Right, panelPage.Height - PrinterMargins.Top - PrinterMargins.Bottom);
            }
        }

        private void Control_Paint(object sender, PaintEventArgs e)
        {
            Control c = (Control)sender;
            if (SelectedControl != null)
            {
                if (c == SelectedControl)
                {
                    using (Pen p = new Pen(Color.Blue))
                    {
                        p.Width = 3.0f;
                        p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                        // Width and height minus one keep the right and bottom edges of the dotted
                        // frame inside the control's drawable area.
                        e.Graphics.DrawRectangle(p, 0, 0, c.Width - 1, c.Height - 1);
                    }
                }
            }
        }

        /// <summary>
        /// The control whose frame is drawn and whose properties the grid shows; RemoveControl sets
        /// it back to null when that control goes.
        /// </summary>
        Control SelectedControl = null;

        /// <summary>
        /// Any exception from the cast or from selecting is swallowed, so a click never shows an
        /// error.
        /// </summary>
        private void Control_Click(object sender, EventArgs e)
        {
            try
            {
                Control c = (Control)sender;
                SelectControl(c);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Setting the combo box item can raise its SelectedIndexChanged, which calls back into
        /// this method with the same control; the second pass sets the same item again, raises no
        /// further change and ends there. Refreshing the page repaints every child, so the old
        /// frame disappears and the new one is drawn.
        /// </summary>
        private void SelectControl(Control c)
        {
            SelectedControl = c;
            comboBoxSelectedObject.SelectedItem = c.Name;
            propertyGrid1.SelectedObject = c;
            panelPage.Refresh();
        }

        /// <summary>
        /// Drag state shared by the three mouse handlers; mdx and mdy hold the grab point inside
        /// the control, in the control's own coordinates.
        /// </summary>
        private bool isMoving = false;
        private int mdx = 0;
        private int mdy = 0;


        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMoving = true;
                mdx = e.X;
                mdy = e.Y;
            }
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMoving)
            {
                Control c = (Control)sender;
                // e.X is relative to the control, so adding the difference from the grab point
                // keeps the same spot under the pointer. Grabbed at x 10 and now at x 15, the
                // control moves 5 pixels right.
                c.Left = e.X + c.Left - mdx;
                c.Top = e.Y + c.Top - mdy;
            }
        }

        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            isMoving = false;
        }

        /// <summary>
        /// The handlers are attached before the control joins the page, and the combo box is
        /// rebuilt afterwards so the new name is already listed.
        /// </summary>
        private void AddControl(Control c)
        {
            c.Click += Control_Click;
            c.Paint += Control_Paint;
            c.ContextMenuStrip = contextMenuStrip1;
            c.MouseDown += Control_MouseDown;
            c.MouseMove += Control_MouseMove;
            c.MouseUp += Control_MouseUp;
            panelPage.Controls.Add(c);
            UpdateComboBoxSelectedObject();
        }

        /// <summary>
        /// The Contains check turns a second call for the same control into a no-op. The selection
        /// and the grid are cleared before Dispose so neither keeps pointing at a disposed control.
        /// </summary>
        private void RemoveControl(Control c)
        {
            if (panelPage.Controls.Contains(c))
            {
                panelPage.Controls.Remove(c);
                UpdateComboBoxSelectedObject();
                if (c == SelectedControl)
                {
                    SelectedControl = null;
                    propertyGrid1.SelectedObject = null;
                }
                c.Dispose();
            }
        }

        private void menuItemBringToFront_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            ContextMenuStrip cm = (ContextMenuStrip)item.Owner;
            // SourceControl is the control the context menu was opened on, which is the one moved
            // in the z-order.
            Control c = cm.SourceControl;
            c.BringToFront();
        }

        private void menuItemSendToBack_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            ContextMenuStrip cm = (ContextMenuStrip)item.Owner;
            Control c = cm.SourceControl;
            c.SendToBack();
        }

        private void mnuItemPagePreview_Click(object sender, EventArgs e)
        {
            using (PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog()
            {
                Document = printDocument1
            })
            {
                // Mono's preview leaves its own controller in the document; put the old one back
                PrintController controller = printDocument1.PrintController;
                printPreviewDialog.ShowDialog();
                printPreviewDialog.Document = null;
                printDocument1.PrintController = controller;
            }
        }

        /// <summary>
        /// Only controls whose type derives from PrintObject take part; other controls on the page
        /// are skipped. Each call gets a fresh PageInfo.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            foreach (Control c in panelPage.Controls)
            {
                if (c.GetType().IsSubclassOf(typeof(PrintObject)))
                {
                    ((PrintObject)c).BeginPrint(e, new PageInfo());
                }
            }
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Index 0 of a control collection is the front-most control, so walking from the last
            // index down draws back-most objects first and lets front objects print over them, as
            // on screen.
            for (int i = panelPage.Controls.Count - 1; i >= 0; i--)
            {
                Control c = panelPage.Controls[i];
                if (c.GetType().IsSubclassOf(typeof(PrintObject)))
                {
                    ((PrintObject)c).Print(e, new PageInfo());
                }
            }
        }

        private void printDocument1_EndPrint(object sender, PrintEventArgs e)
        {
            foreach (Control c in panelPage.Controls)
            {
                if (c.GetType().IsSubclassOf(typeof(PrintObject)))
                {
                    ((PrintObject)c).EndPrint(e, new PageInfo());
                }
            }
        }

        /// <summary>
        /// The refresh makes the edited control repaint at once with its new property values.
        /// </summary>
        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            if (propertyGrid1.SelectedObject != null)
            {
                if (propertyGrid1.SelectedObject.GetType().IsSubclassOf(typeof(Control)))
                {
                    ((Control)propertyGrid1.SelectedObject).Refresh();
                }
            }
        }

        /// <summary>
        /// The selected name is kept across the rebuild and restored only if a control of that name
        /// is still on the page; after deleting the selected control nothing is selected.
        /// </summary>
        private void UpdateComboBoxSelectedObject()
        {
            object tmpObject = comboBoxSelectedObject.SelectedItem;
            comboBoxSelectedObject.Items.Clear();
            foreach (Control c in panelPage.Controls)
            {
                comboBoxSelectedObject.Items.Add(c.Name);
            }
            if (tmpObject != null)
            {
                if (comboBoxSelectedObject.Items.Contains(tmpObject))
                {
                    comboBoxSelectedObject.SelectedItem = tmpObject;
                }
            }
        }

        /// <summary>
        /// After Items.Clear the index is -1, so list rebuilds do not trigger a selection. The name
        /// lookup is linear and the first control with a matching name wins.
        /// </summary>
        private void comboBoxSelectedObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxSelectedObject.SelectedIndex >= 0)
            {
                try
                {
                    // select Control by its name
                    string stmp = (string)comboBoxSelectedObject.SelectedItem;
                    foreach (Control c in panelPage.Controls)
                    {
                        if (c.Name == stmp)
                        {
                            SelectControl(c);
                            break;
                        }
                    }
                }
                catch
                {
                }
            }
        }

        private void deleteControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            ContextMenuStrip cm = (ContextMenuStrip)item.Owner;
            Control c = cm.SourceControl;
            RemoveControl(c);
        }

        private void mnuItemAddTextPrintObject_Click(object sender, EventArgs e)
        {
            // Both calls return the same name because the new control is not on the page yet when
            // either one runs.
            TextPrintObject po = new TextPrintObject()
            {
                Size = new Size(100, 20),
                Location = new Point(0, 0),
                Text = GetValidObjectName("textPrintObject"),
                Name = GetValidObjectName("textPrintObject")
            };
            AddControl(po);
        }

        /// <summary>
        /// Appends a counter starting at 1 to the base name and returns the first result no page
        /// control uses as its name: with textPrintObject1 and textPrintObject2 on the page, the
        /// result is textPrintObject3. If every name up to 32767 is taken, the result is an empty
        /// string.
        /// </summary>
        private string GetValidObjectName(string name)
        {
            string retval = "";
            int i = 0;

            while (i++ < 32767)
            {
                string s = name + i;
                if (!panelPage.Controls.ContainsKey(s))
                {
                    retval = s;
                    break;
                }
            }
            return retval;
        }

        private void mnuItemAddContentArea_Click(object sender, EventArgs e)
        {
            // The content area starts as an 800 by 1000 rectangle at (100, 100), tinted so it
            // stands out from other objects on the page.
            ContentAreaPrintObject po = new ContentAreaPrintObject()
            {
                Size = new Size(800, 1000),
                Location = new Point(100, 100),
                BackColor = Color.MistyRose,
                Text = GetValidObjectName("contentAreaPrintObject"),
                Name = GetValidObjectName("contentAreaPrintObject")
            };
            AddControl(po);
        }

        private void mnuItemAddFixedTablePrintObject_Click(object sender, EventArgs e)
        {
            FixedTablePrintObject po = new FixedTablePrintObject()
            {
                Size = new Size(100, 100),
                Location = new Point(0, 0),
                Name = GetValidObjectName("fixedTablePrintObject")
            };
            AddControl(po);
        }

        private void mnuItemAddEllipsePrintObject_Click(object sender, EventArgs e)
        {
            EllipsePrintObject po = new EllipsePrintObject()
            {
                Size = new Size(100, 100),
                Location = new Point(0, 0),
                Name = GetValidObjectName("ellipsePrintObject")
            };
            AddControl(po);
        }

        private void mnuItemAddBarcode_Click(object sender, EventArgs e)
        {
            // Starts with twelve digits of text and the UPCA barcode type; both can be changed in
            // the property grid.
            BarcodePrintObject po = new BarcodePrintObject()
            {
                Text = "123456789012",
                Size = new Size(120, 100),
                Location = new Point(0, 0),
                BarcodeType = BarcodeType.UPCA,
                Name = GetValidObjectName("barcodePrintObject")
            };
            AddControl(po);
        }

        private void mnuItemAddQRCode_Click(object sender, EventArgs e)
        {
            QRCodePrintObject po = new QRCodePrintObject()
            {
                Text = "DUMMY",
                Size = new Size(100, 100),
                Location = new Point(0, 0),
                Name = GetValidObjectName("qrCodePrintObject")
            };
            AddControl(po);
        }

        private void mnuItemSaveAs_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Saving of template data is\nnot available in the unlicensed\ntest version.", "TEST Version");
        }

        /// <summary>
        /// Reached from the Save item, which is enabled only when CurrentFileName is not empty; the
        /// file name is not used here.
        /// </summary>
        private void SaveDocumentAsXml(string fileName)
        {
            MessageBox.Show("Saving of template data is\nnot available in the unlicensed\ntest version.", "TEST Version");
        }

        private void mnuItemLoad_Click(object sender, EventArgs e)
        {
            LoadFromFile();
        }

        private void LoadFromFile()
        {
            OpenFileDialog dlg = new OpenFileDialog()
            {
                AddExtension = true,
                CheckFileExists = true,
                DefaultExt = ".xml",
                Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*"
            };

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                XmlDocument xmldoc = new XmlDocument();
                // With no resolver, the parser does not fetch external resources such as DTDs or
                // entities named in the file.
                xmldoc.XmlResolver = null;
                try
                {
                    xmldoc.Load(dlg.FileName);
                }
                catch (XmlException)
                {
                    // a file that is no XML holds no template either
                }

                // After a failed parse the document is empty, so the lookup finds nothing and the
                // missing-template message appears. Only the first DocumentTemplate element
                // anywhere in the file is used.
                XmlNodeList nl = xmldoc.GetElementsByTagName("DocumentTemplate");
                XmlElement template = (XmlElement)nl[0];
                // Returning here, before Clear, leaves the current page and file name untouched
                // when the file holds no template.
                if (template == null)
                {
                    MessageBox.Show("The file holds no document template.", "FormCreator");
                    return;
                }

                // Setting the file name also enables the Save menu item and toolbar button.
                CurrentFileName = dlg.FileName;
                Clear();
                // Only direct child elements are read; a child for which CreateFromXml returns
                // null is skipped, and the rest go through AddControl so they get the same
                // handlers as objects added from the toolbar.
                nl = template.SelectNodes("*");
                foreach (XmlElement childNode in nl)
                {
                    Control c = PrintObject.CreateFromXml(xmldoc, childNode);
                    if (c != null)
                    {
                        AddControl(c);
                    }
                }
            }
        }

        private void mnuItemSave_Click(object sender, EventArgs e)
        {
            SaveDocumentAsXml(CurrentFileName);
        }

        private void mnuItemExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mnuItemAbout_Click(object sender, EventArgs e)
        {
            FormAbout form = new FormAbout();
            form.ShowDialog();
            form.Dispose();
        }

        private void mnuItemHAlignLeft_Click(object sender, EventArgs e)
        {
            if (contextMenuStrip1SourceControl != null)
            {
                contextMenuStrip1SourceControl.Location = new Point(PrinterMargins.Left, contextMenuStrip1SourceControl.Location.Y);
            }
        }

        private void mnuItemHAlignCenter_Click(object sender, EventArgs e)
        {
            if (contextMenuStrip1SourceControl != null)
            {
                Control c = contextMenuStrip1SourceControl;
                // Centres inside the margins using integer division: on an 826 wide page with 10
                // pixel margins, a 100 wide control gets x = 10 + 806 / 2 - 50 = 363.
                c.Location = new Point(PrinterMargins.Left + (panelPage.Width - PrinterMargins.Left - PrinterMargins.Right) / 2 - c.Size.Width / 2, c.Location.Y);
            }
        }

        private void mnuItemHAlignRight_Click(object sender, EventArgs e)
        {
            if (contextMenuStrip1SourceControl != null)
            {
                Control c = contextMenuStrip1SourceControl;
                // Puts the right edge on the right margin: 826 - 10 - 100 gives x = 716 for a 100
                // wide control.
                c.Location = new Point(panelPage.Width - PrinterMargins.Right - c.Size.Width, c.Location.Y);
            }
        }

        private void mnuItemHAlignFill_Click(object sender, EventArgs e)
        {
            if (contextMenuStrip1SourceControl != null)
            {
                Control c = contextMenuStrip1SourceControl;
                // The width becomes the space between the margins, and the control is then moved
                // to the left margin so it spans exactly that space.
                c.Size = new Size(panelPage.Width - PrinterMargins.Left - PrinterMargins.Right, c.Size.Height);
                c.Location = new Point(PrinterMargins.Left, c.Location.Y);
            }
        }

        private void mnuItemVAlignTop_Click(object sender, EventArgs e)
        {
            if (contextMenuStrip1SourceControl != null)
            {
                Control c = contextMenuStrip1SourceControl;
                c.Location = new Point(c.Location.X, PrinterMargins.Top);
            }
        }

        private void mnuItemVAlignCenter_Click(object sender, EventArgs e)
        {
            if (contextMenuStrip1SourceControl != null)
            {
                Control c = contextMenuStrip1SourceControl;
                // With a 1169 high page and 10 pixel margins, a 20 high control gets y = 10 + 1149
                // / 2 - 10 = 574.
                c.Location = new Point(c.Location.X, PrinterMargins.Top + (panelPage.Height - PrinterMargins.Top - PrinterMargins.Bottom) / 2 - c.Size.Height / 2);
            }
        }

        private void mnuItemVAlignBottom_Click(object sender, EventArgs e)
        {
            if (contextMenuStrip1SourceControl != null)
            {
                Control c = contextMenuStrip1SourceControl;
                c.Location = new Point(c.Location.X, panelPage.Height - PrinterMargins.Bottom - c.Size.Height);
            }
        }

        private void mnuItemVAlignFill_Click(object sender, EventArgs e)
        {
            if (contextMenuStrip1SourceControl != null)
            {
                Control c = contextMenuStrip1SourceControl;
                c.Size = new Size(c.Size.Width, panelPage.Height - PrinterMargins.Top - PrinterMargins.Bottom);
                c.Location = new Point(c.Location.X, PrinterMargins.Top);
            }
        }

        /// <summary>
        /// Captured when the context menu opens, so the alignment items know which control to move.
        /// </summary>
        Control contextMenuStrip1SourceControl = null;
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            contextMenuStrip1SourceControl = ((ContextMenuStrip)sender).SourceControl;
        }

        private void mnuItemPrintTS_Click(object sender, EventArgs e)
        {
            // The dialog writes the chosen printer and page range into printDocument1's settings,
            // and Print then uses them; on cancel nothing is printed.
            PrintDialog dlg = new PrintDialog()
            {
                AllowCurrentPage = true,
                AllowPrintToFile = true,
                AllowSelection = true,
                AllowSomePages = true,
                Document = printDocument1,
                UseEXDialog = true
            };
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                printDocument1.Print();
            }
        }

        /// <summary>
        /// Every assignment also sets whether the Save menu item and Save toolbar button are
        /// enabled: enabled for a non-empty name, disabled for null or empty.
        /// </summary>
        private string CurrentFileName
        {
            get { return this._currentFileName; }
            set
            {
                this._currentFileName = value;
                this.mnuItemSave.Enabled = !string.IsNullOrEmpty(this._currentFileName);
                this.mnuItemSaveTS.Enabled = !string.IsNullOrEmpty(this._currentFileName);
            }
        }

        private string _currentFileName = "";

        /// <summary>
        /// Reads the assembly's file version attribute and returns "unknown" when the assembly has
        /// none.
        /// </summary>
        internal static string GetVersion()
        {
            string res = "unknown";
            object[] attribs = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyFileVersionAttribute), true);
            if (attribs.Length > 0 && attribs[0] != null)
            {
                res = ((AssemblyFileVersionAttribute)attribs[0]).Version;
            }
            return (res);
        }
    }
}
