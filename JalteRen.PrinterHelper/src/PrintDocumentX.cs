/*
 * Runs a print job where an optional template is drawn on each page before the subclass draws its
 * own content, and a light gray watermark is laid over both. OnBeginPrint resets the page counter
 * and lets the subclass prepare through OnBeginPrintX. OnPrintPage numbers the page, lets the
 * template draw and choose the content area, then hands that area to OnPrintPageX. Cancel and
 * HasMorePages set by the subclass are copied back to the framework's event arguments.
 */
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;

namespace JalteRen.PrinterHelper
{
/// <summary>
/// 包含扩展打印文件模版的打印文档
/// </summary>
/// <remarks>
/// 	<example>
///		节选自RichTextBoxPrintDocument
///		m_RichTextBoxPrint = new RichTextBoxPrint();
///		Rtf = "";
///		</example>
///	</remarks>

public abstract class PrintDocumentX : PrintDocument
{
    private DocumentTemplate p_Template;
    private DocumentProperties p_DocumentProperties;
    private int p_PageNumber;

    /// <summary>
    /// 打印模板
    /// </summary>
    public DocumentTemplate Template
    {
        get { return p_Template; }

        set { p_Template = value; }
    }

    /// <summary>
    /// 模板扩展键值对赋值方式：this.DocumentProperties["名字"] = value;
    /// 打印对象赋值方式：this.PropertyName = "名字"
    /// </summary>
    public DocumentProperties DocumentProperties
    {
        get { return p_DocumentProperties; }

        set { p_DocumentProperties = value; }
    }

    /// <summary>
    /// 页码信息
    /// </summary>
    protected int PageNumber
    {
        get { return p_PageNumber; }

        set { p_PageNumber = value; }
    }

    protected PrintDocumentX()
    {
        this.Template = null;
        DocumentProperties = new DocumentProperties();
        PageNumber = 0;
    }

    protected override void OnBeginPrint(PrintEventArgs e)
    {
        base.OnBeginPrint(e);
        // Reset here so a second run of the same document counts pages from 1 again.
        this.PageNumber = 0;

        PrintXEventArgs pe = new PrintXEventArgs(e);
        this.OnBeginPrintX(pe);
        e.Cancel = pe.Cancel;
    }

    protected override void OnPrintPage(PrintPageEventArgs e)
    {
        // Incremented before any drawing, so the first page is numbered 1 for both the template
        // and the subclass.
        this.PageNumber = this.PageNumber + 1;

        Rectangle marginBounds = e.MarginBounds;
        if (this.Template != null)
        {
            this.Template.Print(e, new PageInfo(this.PageNumber, this.DocumentProperties));
            if (this.Template.ContainsContentArea)
            {
                // A template with a content area replaces the printer margins as the region the
                // subclass draws into.
                marginBounds = this.Template.GetContentArea();
            }
        }

        PrintPageXEventArgs pe = new PrintPageXEventArgs(e, marginBounds);
        this.OnPrintPageX(pe);
        e.Cancel = pe.Cancel;
        e.HasMorePages = pe.HasMorePages;

        using (Font fnt = new Font("Arial", 30))
        {
            // 打印测试版水印
            Matrix matrix = e.Graphics.Transform;
            // The saved transform is put back after drawing, so the shift and rotation do not
            // carry into later drawing on this Graphics. The text is centered on the margin
            // bounds, not on the template content area.
            e.Graphics.TranslateTransform(e.MarginBounds.Left + e.MarginBounds.Width / 2.0f, e.MarginBounds.Top + e.MarginBounds.Height / 2.0f);
            e.Graphics.RotateTransform(-45);
            SizeF sz = e.Graphics.MeasureString("TEST VERSION", fnt);
            e.Graphics.DrawString("TEST VERSION", fnt, Brushes.LightGray, -sz.Width / 2, -sz.Height / 2);
            e.Graphics.Transform = matrix;
        }

        base.OnPrintPage(e);
    }

    protected abstract void OnBeginPrintX(PrintXEventArgs e);
    protected abstract void OnPrintPageX(PrintPageXEventArgs e);
}
}
