/*
 * Rebuilds a print-page event's graphics, margin bounds, page bounds and page settings into an
 * argument object that also carries the rectangle where content may be drawn.
 */
using System.Drawing;
using System.Drawing.Printing;

namespace JalteRen.PrinterHelper
{
	/// <summary>
	/// Print page event args with additional content area information
	/// </summary>
	public class PrintPageXEventArgs : PrintPageEventArgs
	{
		#region Properties
        /// <summary> Physical bounds of area where content can be rendered</summary>
        public Rectangle ContentArea { get; set; }
		
		#endregion
        /// <summary> Copy constructor</summary>
        public PrintPageXEventArgs(PrintPageEventArgs e)
            : base(e.Graphics,e.MarginBounds,e.PageBounds,e.PageSettings)
        {
            // Without an explicit area, ContentArea is empty, with zero position and size.
            this.ContentArea = Rectangle.Empty;
        }

		/// <summary> Argument constructor</summary>
        public PrintPageXEventArgs(PrintPageEventArgs e, Rectangle contentArea)
            : base(e.Graphics, e.MarginBounds, e.PageBounds, e.PageSettings)
        {
            this.ContentArea = contentArea;
        }
	}
}
