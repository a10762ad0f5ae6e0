/*
 * Prints every object in PrintObjects on each page, giving each one the page arguments and a
 * PageInfo built from the current page number and the document properties.
 */
using System.Windows.Forms;
using System.Drawing.Printing;

namespace JalteRen.PrinterHelper
{
	/// <summary>
	/// A class that extends the PrintDocumentX to support printing strings
	/// </summary>
	internal class PlainPrintDocument:PrintDocumentX
	{
        public PrintObjectCollection PrintObjects { get; set; }
		
        /// <summary>
        /// Creates a new document
        /// </summary>
        public PlainPrintDocument()
        {
			PrintObjects = new PrintObjectCollection();
        }

        /// <summary>
        /// Nothing is reset before a run, since this class keeps no state between pages.
        /// </summary>
        protected override void OnBeginPrintX(PrintXEventArgs e)
        {
        }
        protected override void OnPrintPageX(PrintPageXEventArgs e)
        {
			if(PrintObjects != null)
			{
				foreach(PrintObject po in PrintObjects)
				{
					po.Print(e, new PageInfo(PageNumber, DocumentProperties));
				}
			}
        }
    }
}
