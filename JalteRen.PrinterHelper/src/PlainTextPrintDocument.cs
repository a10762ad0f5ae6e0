using System;
using System.Drawing;
using System.Drawing.Printing;

namespace JalteRen.PrinterHelper
{
	/// <summary>
	/// Printing document for printing a plain text
	/// </summary>
	public class PlainTextPrintDocument : PrintDocumentX
	{
		#region Fields

		private string text;
		private Font font;
		private Color foreColor;
		private string RemainingText = "";

		#endregion

		#region Properties

		/// <summary>
		/// Text to be printed
		/// </summary>
		public string Text
		{
			get { return text; }
			set { text = value; }
		}

		/// <summary>
		/// Font to be used for printing the text
		/// </summary>
		public Font Font
		{
			get { return font; }
			set { font = value; }
		}

		/// <summary>
		/// Color of text characters
		/// </summary>
		public Color ForeColor
		{
			get { return foreColor; }
			set { foreColor = value; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public PlainTextPrintDocument() : base()
		{
			this.Text = "";
			this.Font = new Font("Times New Roman", 12);
			this.ForeColor = Color.Black;
		}

		#endregion

		/// <summary>
		/// Called once at the start of the printing operation
		/// </summary>
		/// <param name="e">Print operation arguments</param>
		protected override void OnBeginPrintX(PrintXEventArgs e)
		{
			this.RemainingText = this.Text;
		}

		/// <summary>
		/// Called for every page that is to be printed
		/// </summary>
		/// <param name="e">Information about the page to be printed</param>
		protected override void OnPrintPageX(PrintPageXEventArgs e)
		{
			if (String.IsNullOrEmpty(RemainingText))
				return;

			int chars, lines;
			e.Graphics.MeasureString(this.RemainingText, this.Font, e.ContentArea.Size, System.Drawing.StringFormat.GenericTypographic, out chars, out lines);

			using (System.Drawing.Brush fore = new System.Drawing.SolidBrush(this.ForeColor))
			{
				e.Graphics.DrawString(this.RemainingText, this.Font, fore, e.ContentArea, System.Drawing.StringFormat.GenericTypographic);
			}

			if (chars < this.Text.Length)
			{
				// Not all text has been printed, so go to the next page
				this.RemainingText = this.RemainingText.Substring(chars);
			}
			else
			{
				// All has been printed, so clear the text to be printed
				this.RemainingText = "";
			}

			// Indicate that there are more pages to print if need to
			e.HasMorePages = this.RemainingText.Length > 0;
		}
	}
}
