using System.Drawing.Printing;

namespace JalteRen.PrinterHelper
{
	/// <summary>
	/// Event arguments for OnBeginPrintX event
	/// </summary>
	public class PrintXEventArgs : PrintEventArgs
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public PrintXEventArgs() : base()
		{
		}

		/// <summary>
		/// Creates PrintXEventArgs from PrintEventArgs by duplicating all cancel event
		/// </summary>
		/// <param name="e">PrintEventArgs class to construct from</param>
		public PrintXEventArgs(PrintEventArgs e) : base()
		{
			this.Cancel = e.Cancel;
		}
	}
}
