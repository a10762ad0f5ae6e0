using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using JalteRen.PrinterHelper;

namespace FormCreator
{
    partial class FormCreator
    {
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuItemFile;
        private System.Windows.Forms.ToolStripMenuItem mnuItemNew;
        private System.Windows.Forms.ToolStripMenuItem mnuItemLoad;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem mnuItemSave;
        private System.Windows.Forms.ToolStripMenuItem mnuItemSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem mnuItemPagePreview;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuItemExit;
        private System.Windows.Forms.ToolStripMenuItem bearbeitenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuItemUndo;
        private System.Windows.Forms.ToolStripMenuItem mnuItemRedo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuItemCut;
        private System.Windows.Forms.ToolStripMenuItem mnuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuItemPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mnuSelectAll;
        private System.Windows.Forms.ToolStripMenuItem extrasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuItemSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuItemOptions;
        private System.Windows.Forms.ToolStripMenuItem hilfeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuItemHelpContent;
        private System.Windows.Forms.ToolStripMenuItem mnuItemHelpIndex;
        private System.Windows.Forms.ToolStripMenuItem mnuItemHelpSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mnuItemAbout;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton mnuItemNewTS;
        private System.Windows.Forms.ToolStripButton mnuItemLoadTS;
        private System.Windows.Forms.ToolStripButton mnuItemSaveTS;
        private System.Windows.Forms.ToolStripButton mnuItemPrintTS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Panel panelPage;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem menuItemBringToFront;
        private ToolStripMenuItem menuItemSendToBack;
        private ToolStripButton mnuItemPagePreviewTS;
        private ComboBox comboBoxSelectedObject;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem deleteControlToolStripMenuItem;
        private ToolStripButton mnuItemAddTextPrintObject;
        private ToolStripButton mnuItemAddContentArea;
        private ToolStripButton mnuItemAddFixedTablePrintObject;
        private ToolStripButton mnuItemAddEllipsePrintObject;
        private ToolStripButton mnuItemAddBarcode;
        private ToolStripButton mnuItemAddQRCode;
        private ToolStripMenuItem horizontalAlignmentToolStripMenuItem;
        private ToolStripMenuItem mnuItemHAlignLeft;
        private ToolStripMenuItem mnuItemHAlignCenter;
        private ToolStripMenuItem mnuItemHAlignRight;
        private ToolStripMenuItem mnuItemHAlignFill;
        private ToolStripMenuItem verticalAlignmentToolStripMenuItem;
        private ToolStripMenuItem mnuItemVAlignTop;
        private ToolStripMenuItem mnuItemVAlignCenter;
        private ToolStripMenuItem mnuItemVAlignBottom;
        private ToolStripMenuItem mnuItemVAlignFill;
        private ToolStripSeparator toolStripSeparator7;

        #region Windows Form-Designer generierter Code

        /// <summary>
        /// Die verwendeten Ressourcen werden bereinigt.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCreator));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemPagePreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.bearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.extrasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemHelpContent = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemHelpIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemHelpSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.mnuItemNewTS = new System.Windows.Forms.ToolStripButton();
            this.mnuItemLoadTS = new System.Windows.Forms.ToolStripButton();
            this.mnuItemSaveTS = new System.Windows.Forms.ToolStripButton();
            this.mnuItemPrintTS = new System.Windows.Forms.ToolStripButton();
            this.mnuItemPagePreviewTS = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemAddTextPrintObject = new System.Windows.Forms.ToolStripButton();
            this.mnuItemAddContentArea = new System.Windows.Forms.ToolStripButton();
            this.mnuItemAddFixedTablePrintObject = new System.Windows.Forms.ToolStripButton();
            this.mnuItemAddEllipsePrintObject = new System.Windows.Forms.ToolStripButton();
            this.mnuItemAddBarcode = new System.Windows.Forms.ToolStripButton();
            this.mnuItemAddQRCode = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.panelPage = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.comboBoxSelectedObject = new System.Windows.Forms.ComboBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemBringToFront = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSendToBack = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.horizontalAlignmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemHAlignLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemHAlignCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemHAlignRight = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemHAlignFill = new System.Windows.Forms.ToolStripMenuItem();
            this.verticalAlignmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemVAlignTop = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemVAlignCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemVAlignBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemVAlignFill = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemFile,
            this.bearbeitenToolStripMenuItem,
            this.extrasToolStripMenuItem,
            this.hilfeToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(554, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuItemFile
            // 
            this.mnuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemNew,
            this.mnuItemLoad,
            this.toolStripSeparator,
            this.mnuItemSave,
            this.mnuItemSaveAs,
            this.toolStripSeparator1,
            this.mnuItemPrint,
            this.mnuItemPagePreview,
            this.toolStripSeparator2,
            this.mnuItemExit});
            this.mnuItemFile.Name = "mnuItemFile";
            this.mnuItemFile.Size = new System.Drawing.Size(37, 20);
            this.mnuItemFile.Text = "&File";
            // 
            // mnuItemNew
            // 
            this.mnuItemNew.Image = ((System.Drawing.Image)(resources.GetObject("mnuItemNew.Image")));
            this.mnuItemNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuItemNew.Name = "mnuItemNew";
            this.mnuItemNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuItemNew.Size = new System.Drawing.Size(152, 22);
            this.mnuItemNew.Text = "&New";
            this.mnuItemNew.Click += new System.EventHandler(this.mnuItemNew_Click);
            // 
            // mnuItemLoad
            // 
            this.mnuItemLoad.Image = ((System.Drawing.Image)(resources.GetObject("mnuItemLoad.Image")));
            this.mnuItemLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuItemLoad.Name = "mnuItemLoad";
            this.mnuItemLoad.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mnuItemLoad.Size = new System.Drawing.Size(148, 22);
            this.mnuItemLoad.Text = "&Open";
            this.mnuItemLoad.Click += new System.EventHandler(this.mnuItemLoad_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(145, 6);
            // 
            // mnuItemSave
            // 
            this.mnuItemSave.Image = ((System.Drawing.Image)(resources.GetObject("mnuItemSave.Image")));
            this.mnuItemSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuItemSave.Name = "mnuItemSave";
            this.mnuItemSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnuItemSave.Size = new System.Drawing.Size(148, 22);
            this.mnuItemSave.Text = "&Save";
            this.mnuItemSave.Click += new System.EventHandler(this.mnuItemSave_Click);
            // 
            // mnuItemSaveAs
            // 
            this.mnuItemSaveAs.Name = "mnuItemSaveAs";
            this.mnuItemSaveAs.Size = new System.Drawing.Size(148, 22);
            this.mnuItemSaveAs.Text = "Save &as ...";
            this.mnuItemSaveAs.Click += new System.EventHandler(this.mnuItemSaveAs_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // mnuItemPrint
            // 
            this.mnuItemPrint.Image = ((System.Drawing.Image)(resources.GetObject("mnuItemPrint.Image")));
            this.mnuItemPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuItemPrint.Name = "mnuItemPrint";
            this.mnuItemPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.mnuItemPrint.Size = new System.Drawing.Size(152, 22);
            this.mnuItemPrint.Text = "&Print";
            this.mnuItemPrint.Click += new System.EventHandler(this.mnuItemPrintTS_Click);
            // 
            // mnuItemPagePreview
            // 
            this.mnuItemPagePreview.Image = ((System.Drawing.Image)(resources.GetObject("mnuItemPagePreview.Image")));
            this.mnuItemPagePreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuItemPagePreview.Name = "mnuItemPagePreview";
            this.mnuItemPagePreview.Size = new System.Drawing.Size(148, 22);
            this.mnuItemPagePreview.Text = "Pre&view";
            this.mnuItemPagePreview.Click += new System.EventHandler(this.mnuItemPagePreview_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // mnuItemExit
            // 
            this.mnuItemExit.Name = "mnuItemExit";
            this.mnuItemExit.Size = new System.Drawing.Size(148, 22);
            this.mnuItemExit.Text = "E&xit";
            this.mnuItemExit.Click += new System.EventHandler(this.mnuItemExit_Click);
            // 
            // bearbeitenToolStripMenuItem
            // 
            this.bearbeitenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemUndo,
            this.mnuItemRedo,
            this.toolStripSeparator3,
            this.mnuItemCut,
            this.mnuItemCopy,
            this.mnuItemPaste,
            this.toolStripSeparator4,
            this.mnuSelectAll});
            this.bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
            this.bearbeitenToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.bearbeitenToolStripMenuItem.Text = "&Edit";
            // 
            // mnuItemUndo
            // 
            this.mnuItemUndo.Enabled = false;
            this.mnuItemUndo.Name = "mnuItemUndo";
            this.mnuItemUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.mnuItemUndo.Size = new System.Drawing.Size(146, 22);
            this.mnuItemUndo.Text = "Undo";
            // 
            // mnuItemRedo
            // 
            this.mnuItemRedo.Enabled = false;
            this.mnuItemRedo.Name = "mnuItemRedo";
            this.mnuItemRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.mnuItemRedo.Size = new System.Drawing.Size(146, 22);
            this.mnuItemRedo.Text = "Redo";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(143, 6);
            // 
            // mnuItemCut
            // 
            this.mnuItemCut.Enabled = false;
            this.mnuItemCut.Image = ((System.Drawing.Image)(resources.GetObject("mnuItemCut.Image")));
            this.mnuItemCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuItemCut.Name = "mnuItemCut";
            this.mnuItemCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.mnuItemCut.Size = new System.Drawing.Size(146, 22);
            this.mnuItemCut.Text = "Cut";
            // 
            // mnuItemCopy
            // 
            this.mnuItemCopy.Enabled = false;
            this.mnuItemCopy.Image = ((System.Drawing.Image)(resources.GetObject("mnuItemCopy.Image")));
            this.mnuItemCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuItemCopy.Name = "mnuItemCopy";
            this.mnuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.mnuItemCopy.Size = new System.Drawing.Size(146, 22);
            this.mnuItemCopy.Text = "Copy";
            // 
            // mnuItemPaste
            // 
            this.mnuItemPaste.Enabled = false;
            this.mnuItemPaste.Image = ((System.Drawing.Image)(resources.GetObject("mnuItemPaste.Image")));
            this.mnuItemPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuItemPaste.Name = "mnuItemPaste";
            this.mnuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.mnuItemPaste.Size = new System.Drawing.Size(146, 22);
            this.mnuItemPaste.Text = "Paste";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(143, 6);
            // 
            // mnuSelectAll
            // 
            this.mnuSelectAll.Enabled = false;
            this.mnuSelectAll.Name = "mnuSelectAll";
            this.mnuSelectAll.Size = new System.Drawing.Size(146, 22);
            this.mnuSelectAll.Text = "Select all";
            // 
            // extrasToolStripMenuItem
            // 
            this.extrasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemSettings,
            this.mnuItemOptions});
            this.extrasToolStripMenuItem.Name = "extrasToolStripMenuItem";
            this.extrasToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.extrasToolStripMenuItem.Text = "E&xtras";
            // 
            // mnuItemSettings
            // 
            this.mnuItemSettings.Enabled = false;
            this.mnuItemSettings.Name = "mnuItemSettings";
            this.mnuItemSettings.Size = new System.Drawing.Size(116, 22);
            this.mnuItemSettings.Text = "&Settings";
            // 
            // mnuItemOptions
            // 
            this.mnuItemOptions.Enabled = false;
            this.mnuItemOptions.Name = "mnuItemOptions";
            this.mnuItemOptions.Size = new System.Drawing.Size(116, 22);
            this.mnuItemOptions.Text = "&Options";
            // 
            // hilfeToolStripMenuItem
            // 
            this.hilfeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemHelpContent,
            this.mnuItemHelpIndex,
            this.mnuItemHelpSearch,
            this.toolStripSeparator5,
            this.mnuItemAbout});
            this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            this.hilfeToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.hilfeToolStripMenuItem.Text = "&Help";
            // 
            // mnuItemHelpContent
            // 
            this.mnuItemHelpContent.Enabled = false;
            this.mnuItemHelpContent.Name = "mnuItemHelpContent";
            this.mnuItemHelpContent.Size = new System.Drawing.Size(119, 22);
            this.mnuItemHelpContent.Text = "&Content";
            // 
            // mnuItemHelpIndex
            // 
            this.mnuItemHelpIndex.Enabled = false;
            this.mnuItemHelpIndex.Name = "mnuItemHelpIndex";
            this.mnuItemHelpIndex.Size = new System.Drawing.Size(119, 22);
            this.mnuItemHelpIndex.Text = "&Index";
            // 
            // mnuItemHelpSearch
            // 
            this.mnuItemHelpSearch.Enabled = false;
            this.mnuItemHelpSearch.Name = "mnuItemHelpSearch";
            this.mnuItemHelpSearch.Size = new System.Drawing.Size(119, 22);
            this.mnuItemHelpSearch.Text = "&Search";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(116, 6);
            // 
            // mnuItemAbout
            // 
            this.mnuItemAbout.Name = "mnuItemAbout";
            this.mnuItemAbout.Size = new System.Drawing.Size(119, 22);
            this.mnuItemAbout.Text = "&About ...";
            this.mnuItemAbout.Click += new System.EventHandler(this.mnuItemAbout_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemNewTS,
            this.mnuItemLoadTS,
            this.mnuItemSaveTS,
            this.mnuItemPrintTS,
            this.mnuItemPagePreviewTS,
            this.toolStripSeparator6,
            this.mnuItemAddTextPrintObject,
            this.mnuItemAddContentArea,
            this.mnuItemAddFixedTablePrintObject,
            this.mnuItemAddEllipsePrintObject,
            this.mnuItemAddBarcode,
            this.mnuItemAddQRCode});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(554, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // mnuItemNewTS
            // 
            this.mnuItemNewTS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuItemNewTS.Image = ((System.Drawing.Image)(resources.GetObject("mnuItemNewTS.Image")));
            this.mnuItemNewTS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuItemNewTS.Name = "mnuItemNewTS";
            this.mnuItemNewTS.Size = new System.Drawing.Size(23, 22);
            this.mnuItemNewTS.Text = "&New";
            this.mnuItemNewTS.Click += new System.EventHandler(this.mnuItemNew_Click);
            // 
            // mnuItemLoadTS
            // 
            this.mnuItemLoadTS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuItemLoadTS.Image = ((System.Drawing.Image)(resources.GetObject("mnuItemLoadTS.Image")));
            this.mnuItemLoadTS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuItemLoadTS.Name = "mnuItemLoadTS";
            this.mnuItemLoadTS.Size = new System.Drawing.Size(23, 22);
            this.mnuItemLoadTS.Text = "&Open";
            this.mnuItemLoadTS.Click += new System.EventHandler(this.mnuItemLoad_Click);
            // 
            // mnuItemSaveTS
            // 
            this.mnuItemSaveTS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuItemSaveTS.Image = ((System.Drawing.Image)(resources.GetObject("mnuItemSaveTS.Image")));
            this.mnuItemSaveTS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuItemSaveTS.Name = "mnuItemSaveTS";
            this.mnuItemSaveTS.Size = new System.Drawing.Size(23, 22);
            this.mnuItemSaveTS.Text = "&Save";
            this.mnuItemSaveTS.Click += new System.EventHandler(this.mnuItemSave_Click);
            // 
            // mnuItemPrintTS
            // 
            this.mnuItemPrintTS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuItemPrintTS.Image = ((System.Drawing.Image)(resources.GetObject("mnuItemPrintTS.Image")));
            this.mnuItemPrintTS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuItemPrintTS.Name = "mnuItemPrintTS";
            this.mnuItemPrintTS.Size = new System.Drawing.Size(23, 22);
            this.mnuItemPrintTS.Text = "&Print";
            this.mnuItemPrintTS.Click += new System.EventHandler(this.mnuItemPrintTS_Click);
            // 
            // mnuItemPagePreviewTS
            // 
            this.mnuItemPagePreviewTS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuItemPagePreviewTS.Image = ((System.Drawing.Image)(resources.GetObject("mnuItemPagePreviewTS.Image")));
            this.mnuItemPagePreviewTS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuItemPagePreviewTS.Name = "mnuItemPagePreviewTS";
            this.mnuItemPagePreviewTS.Size = new System.Drawing.Size(23, 22);
            this.mnuItemPagePreviewTS.Text = "Pre&view";
            this.mnuItemPagePreviewTS.Click += new System.EventHandler(this.mnuItemPagePreview_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // mnuItemAddTextPrintObject
            // 
            this.mnuItemAddTextPrintObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuItemAddTextPrintObject.Image = ((System.Drawing.Image)(resources.GetObject("mnuItemAddTextPrintObject.Image")));
            this.mnuItemAddTextPrintObject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuItemAddTextPrintObject.Name = "mnuItemAddTextPrintObject";
            this.mnuItemAddTextPrintObject.Size = new System.Drawing.Size(23, 22);
            this.mnuItemAddTextPrintObject.Text = "T";
            this.mnuItemAddTextPrintObject.ToolTipText = "add text object";
            this.mnuItemAddTextPrintObject.Click += new System.EventHandler(this.mnuItemAddTextPrintObject_Click);
            // 
            // mnuItemAddContentArea
            // 
            this.mnuItemAddContentArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuItemAddContentArea.Image = ((System.Drawing.Image)(resources.GetObject("mnuItemAddContentArea.Image")));
            this.mnuItemAddContentArea.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuItemAddContentArea.Name = "mnuItemAddContentArea";
            this.mnuItemAddContentArea.Size = new System.Drawing.Size(23, 22);
            this.mnuItemAddContentArea.Text = "add content area";
            this.mnuItemAddContentArea.Click += new System.EventHandler(this.mnuItemAddContentArea_Click);
            // 
            // mnuItemAddFixedTablePrintObject
            // 
            this.mnuItemAddFixedTablePrintObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuItemAddFixedTablePrintObject.Image = ((System.Drawing.Image)(resources.GetObject("mnuItemAddFixedTablePrintObject.Image")));
            this.mnuItemAddFixedTablePrintObject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuItemAddFixedTablePrintObject.Name = "mnuItemAddFixedTablePrintObject";
            this.mnuItemAddFixedTablePrintObject.Size = new System.Drawing.Size(23, 22);
            this.mnuItemAddFixedTablePrintObject.Text = "add table";
            this.mnuItemAddFixedTablePrintObject.Click += new System.EventHandler(this.mnuItemAddFixedTablePrintObject_Click);
            // 
            // mnuItemAddEllipsePrintObject
            // 
            this.mnuItemAddEllipsePrintObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuItemAddEllipsePrintObject.Image = ((System.Drawing.Image)(resources.GetObject("mnuItemAddEllipsePrintObject.Image")));
            this.mnuItemAddEllipsePrintObject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuItemAddEllipsePrintObject.Name = "mnuItemAddEllipsePrintObject";
            this.mnuItemAddEllipsePrintObject.Size = new System.Drawing.Size(23, 22);
            this.mnuItemAddEllipsePrintObject.Text = "add ellipse";
            this.mnuItemAddEllipsePrintObject.Click += new System.EventHandler(this.mnuItemAddEllipsePrintObject_Click);
            // 
            // mnuItemAddBarcode
            // 
            this.mnuItemAddBarcode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuItemAddBarcode.Image = ((System.Drawing.Image)(resources.GetObject("mnuItemAddBarcode.Image")));
            this.mnuItemAddBarcode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuItemAddBarcode.Name = "mnuItemAddBarcode";
            this.mnuItemAddBarcode.Size = new System.Drawing.Size(23, 22);
            this.mnuItemAddBarcode.Text = "Barcode";
            this.mnuItemAddBarcode.Click += new System.EventHandler(this.mnuItemAddBarcode_Click);
            // 
            // mnuItemAddQRCode
            // 
            this.mnuItemAddQRCode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuItemAddQRCode.Image = ((System.Drawing.Image)(resources.GetObject("mnuItemAddQRCode.Image")));
            this.mnuItemAddQRCode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuItemAddQRCode.Name = "mnuItemAddQRCode";
            this.mnuItemAddQRCode.Size = new System.Drawing.Size(23, 22);
            this.mnuItemAddQRCode.Text = "QRCode";
            this.mnuItemAddQRCode.Click += new System.EventHandler(this.mnuItemAddQRCode_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 285);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(554, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // panelPage
            // 
            this.panelPage.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelPage.Location = new System.Drawing.Point(0, 0);
            this.panelPage.Name = "panelPage";
            this.panelPage.Size = new System.Drawing.Size(161, 97);
            this.panelPage.TabIndex = 0;
            this.panelPage.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPage_Paint);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 49);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.panelPage);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(554, 236);
            this.splitContainer1.SplitterDistance = 399;
            this.splitContainer1.TabIndex = 4;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.propertyGrid1);
            this.splitContainer2.Panel2.Controls.Add(this.comboBoxSelectedObject);
            this.splitContainer2.Size = new System.Drawing.Size(151, 236);
            this.splitContainer2.SplitterDistance = 83;
            this.splitContainer2.TabIndex = 0;
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Location = new System.Drawing.Point(0, 21);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(151, 128);
            this.propertyGrid1.TabIndex = 0;
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            // 
            // comboBoxSelectedObject
            // 
            this.comboBoxSelectedObject.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxSelectedObject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectedObject.FormattingEnabled = true;
            this.comboBoxSelectedObject.Location = new System.Drawing.Point(0, 0);
            this.comboBoxSelectedObject.Name = "comboBoxSelectedObject";
            this.comboBoxSelectedObject.Size = new System.Drawing.Size(151, 21);
            this.comboBoxSelectedObject.TabIndex = 1;
            this.comboBoxSelectedObject.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectedObject_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemBringToFront,
            this.menuItemSendToBack,
            this.toolStripSeparator8,
            this.horizontalAlignmentToolStripMenuItem,
            this.verticalAlignmentToolStripMenuItem,
            this.toolStripSeparator7,
            this.deleteControlToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(189, 126);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // menuItemBringToFront
            // 
            this.menuItemBringToFront.Name = "menuItemBringToFront";
            this.menuItemBringToFront.Size = new System.Drawing.Size(188, 22);
            this.menuItemBringToFront.Text = "Bring to Front";
            this.menuItemBringToFront.Click += new System.EventHandler(this.menuItemBringToFront_Click);
            // 
            // menuItemSendToBack
            // 
            this.menuItemSendToBack.Name = "menuItemSendToBack";
            this.menuItemSendToBack.Size = new System.Drawing.Size(188, 22);
            this.menuItemSendToBack.Text = "SendToBack";
            this.menuItemSendToBack.Click += new System.EventHandler(this.menuItemSendToBack_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(185, 6);
            // 
            // horizontalAlignmentToolStripMenuItem
            // 
            this.horizontalAlignmentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemHAlignLeft,
            this.mnuItemHAlignCenter,
            this.mnuItemHAlignRight,
            this.mnuItemHAlignFill});
            this.horizontalAlignmentToolStripMenuItem.Name = "horizontalAlignmentToolStripMenuItem";
            this.horizontalAlignmentToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.horizontalAlignmentToolStripMenuItem.Text = "Horizontal Alignment";
            // 
            // mnuItemHAlignLeft
            // 
            this.mnuItemHAlignLeft.Name = "mnuItemHAlignLeft";
            this.mnuItemHAlignLeft.Size = new System.Drawing.Size(109, 22);
            this.mnuItemHAlignLeft.Text = "Left";
            this.mnuItemHAlignLeft.Click += new System.EventHandler(this.mnuItemHAlignLeft_Click);
            // 
            // mnuItemHAlignCenter
            // 
            this.mnuItemHAlignCenter.Name = "mnuItemHAlignCenter";
            this.mnuItemHAlignCenter.Size = new System.Drawing.Size(109, 22);
            this.mnuItemHAlignCenter.Text = "Center";
            this.mnuItemHAlignCenter.Click += new System.EventHandler(this.mnuItemHAlignCenter_Click);
            // 
            // mnuItemHAlignRight
            // 
            this.mnuItemHAlignRight.Name = "mnuItemHAlignRight";
            this.mnuItemHAlignRight.Size = new System.Drawing.Size(109, 22);
            this.mnuItemHAlignRight.Text = "Right";
            this.mnuItemHAlignRight.Click += new System.EventHandler(this.mnuItemHAlignRight_Click);
            // 
            // mnuItemHAlignFill
            // 
            this.mnuItemHAlignFill.Name = "mnuItemHAlignFill";
            this.mnuItemHAlignFill.Size = new System.Drawing.Size(109, 22);
            this.mnuItemHAlignFill.Text = "Fill";
            this.mnuItemHAlignFill.Click += new System.EventHandler(this.mnuItemHAlignFill_Click);
            // 
            // verticalAlignmentToolStripMenuItem
            // 
            this.verticalAlignmentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemVAlignTop,
            this.mnuItemVAlignCenter,
            this.mnuItemVAlignBottom,
            this.mnuItemVAlignFill});
            this.verticalAlignmentToolStripMenuItem.Name = "verticalAlignmentToolStripMenuItem";
            this.verticalAlignmentToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.verticalAlignmentToolStripMenuItem.Text = "Vertical Alignment";
            // 
            // mnuItemVAlignTop
            // 
            this.mnuItemVAlignTop.Name = "mnuItemVAlignTop";
            this.mnuItemVAlignTop.Size = new System.Drawing.Size(114, 22);
            this.mnuItemVAlignTop.Text = "Top";
            this.mnuItemVAlignTop.Click += new System.EventHandler(this.mnuItemVAlignTop_Click);
            // 
            // mnuItemVAlignCenter
            // 
            this.mnuItemVAlignCenter.Name = "mnuItemVAlignCenter";
            this.mnuItemVAlignCenter.Size = new System.Drawing.Size(114, 22);
            this.mnuItemVAlignCenter.Text = "Center";
            this.mnuItemVAlignCenter.Click += new System.EventHandler(this.mnuItemVAlignCenter_Click);
            // 
            // mnuItemVAlignBottom
            // 
            this.mnuItemVAlignBottom.Name = "mnuItemVAlignBottom";
            this.mnuItemVAlignBottom.Size = new System.Drawing.Size(114, 22);
            this.mnuItemVAlignBottom.Text = "Bottom";
            this.mnuItemVAlignBottom.Click += new System.EventHandler(this.mnuItemVAlignBottom_Click);
            // 
            // mnuItemVAlignFill
            // 
            this.mnuItemVAlignFill.Name = "mnuItemVAlignFill";
            this.mnuItemVAlignFill.Size = new System.Drawing.Size(114, 22);
            this.mnuItemVAlignFill.Text = "Fill";
            this.mnuItemVAlignFill.Click += new System.EventHandler(this.mnuItemVAlignFill_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(185, 6);
            // 
            // deleteControlToolStripMenuItem
            // 
            this.deleteControlToolStripMenuItem.Name = "deleteControlToolStripMenuItem";
            this.deleteControlToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.deleteControlToolStripMenuItem.Text = "Delete Control";
            this.deleteControlToolStripMenuItem.Click += new System.EventHandler(this.deleteControlToolStripMenuItem_Click);
            // 
            // FormCreator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 307);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormCreator";
            this.Text = "FormCreator";
            this.Load += new System.EventHandler(this.FormCreator_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormCreator_KeyUp);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
