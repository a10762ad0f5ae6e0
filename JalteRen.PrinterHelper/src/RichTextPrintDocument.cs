/*
 * Prints rich text across as many pages as it needs, keeping in CheckPrint the character index
 * where the next page resumes.
 */
using System.Drawing.Printing;
using System.Windows.Forms;

namespace JalteRen.PrinterHelper
{
/// <summary>
/// 带富文本的打印文档
/// </summary>
/// 
/// <remarks>
///		<example>
///		RichTextPrintDocument printDoc = new RichTextPrintDocument();
///		printDoc.Rtf = richTextBox1.Rtf;
/// 	printDoc.DefaultPageSettings.PaperSize = richTextBox1.PagePaperSize;
/// 	printDoc.DefaultPageSettings.Margins = richTextBox1.PageMargins;
/// 	printDoc.DefaultPageSettings.Landscape = richTextBox1.PageLandscape;
///		printDoc.Print();
///		</example>
///	</remarks>

public class RichTextPrintDocument : PrintDocumentX
{
    private int p_CheckPrint;

    RichTextBoxPrint RTBP = new RichTextBoxPrint();
    #region Properties
    public string Rtf
    {
        get { return this.RTBP.Rtf; }
        set { this.RTBP.Rtf = value; }
    }

    private int CheckPrint
    {
        get { return p_CheckPrint; }
        set { p_CheckPrint = value; }
    }

    #endregion

    #region 基础方法
    public RichTextPrintDocument()
    {
        this.Rtf = "";
    }
    #endregion

    #region 重写父类方法
    protected override void OnBeginPrintX(PrintXEventArgs e)
    {
        // Restarting at character 0 lets the same document be printed again from the beginning.
        this.CheckPrint = 0;
    }

    protected override void OnPrintPageX(PrintPageXEventArgs e)
    {
        // The index Print returns becomes the start of the next page; with 5000 characters, a
        // return of 2100 asks for another page, and a return of 5000 ends the job.
        this.CheckPrint = this.RTBP.Print(CheckPrint, this.RTBP.TextLength, e);

        if (this.CheckPrint < this.RTBP.TextLength) e.HasMorePages = true;
        else e.HasMorePages = false;
    }

    #endregion

}
}
