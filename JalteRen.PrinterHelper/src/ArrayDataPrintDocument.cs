using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Printing;

namespace JalteRen.PrinterHelper
{
	/// <summary>
	/// Printing document for printing data in a two-dimensional array-based table
	/// </summary>
	public class ArrayDataPrintDocument : PrintDocumentX
	{
		#region Fields

		private object[,] data;
		private List<ArrayDataColumn> columns;
		private Font font;
		private Color cellForeColor, cellBackColor, cellBorderColor;
		private int cellBorderWidth;
		private Font headerFont;
		private Color headerForeColor, headerBackColor;
		private Padding cellPadding;
		private bool repeatHeadersOnEveryPage;

		private Color evenLineForeColor, evenLineBackColor, unevenLineForeColor, unevenLineBackColor;
		private bool useAlternatingColoring;

		private int CurrentIndex = 0;
		private int DataLineOnPage = 0;

		#endregion

		#region Properties

		/// <summary>
		/// Two-dimensional array data object to be printed. The first dimension represents rows, the second represents columns
		/// </summary>
		public object[,] Data
		{
			get { return data; }
			set { data = value; }
		}

		/// <summary>
		/// List of columns and their properties
		/// </summary>
		public List<ArrayDataColumn> Columns
		{
			get { return columns; }
			set { columns = value; }
		}

		/// <summary>
		/// Default font used for printing the cell text (unless other column settings are applied)
		/// </summary>
		public Font Font
		{
			get { return font; }
			set { font = value; }
		}

		/// <summary>
		/// Default color of the cell text (unless other column settings are applied)
		/// </summary>
		public Color CellForeColor
		{
			get { return cellForeColor; }
			set { cellForeColor = value; }
		}

		/// <summary>
		/// Default background color of the cells (unless other column settings are applied)
		/// </summary>
		public Color CellBackColor
		{
			get { return cellBackColor; }
			set { cellBackColor = value; }
		}

		/// <summary>
		/// Color of the table cell borders
		/// </summary>
		public Color CellBorderColor
		{
			get { return cellBorderColor; }
			set { cellBorderColor = value; }
		}

		/// <summary>
		/// Width of cell borders. Specify zero to disable drawing borders
		/// </summary>
		public int CellBorderWidth
		{
			get { return cellBorderWidth; }
			set { cellBorderWidth = value; }
		}

		/// <summary>
		/// Font to be used for printing column headers (unless column-specific header font is specified)
		/// </summary>
		public Font HeaderFont
		{
			get { return headerFont; }
			set { headerFont = value; }
		}

		/// <summary>
		/// Color of the column header text
		/// </summary>
		public Color HeaderForeColor
		{
			get { return headerForeColor; }
			set { headerForeColor = value; }
		}

		/// <summary>
		/// Color of the column header background
		/// </summary>
		public Color HeaderBackColor
		{
			get { return headerBackColor; }
			set { headerBackColor = value; }
		}

		/// <summary>
		/// Paddings to be applied to every cell. Consider that these paddings apply additionally to the padding specified for individual columns
		/// </summary>
		public Padding CellPadding
		{
			get { return cellPadding; }
			set { cellPadding = value; }
		}

		/// <summary>
		/// If true, column headers will be printed on every page. Otherwise, they will be printed on the first page only
		/// </summary>
		public bool RepeatHeadersOnEveryPage
		{
			get { return repeatHeadersOnEveryPage; }
			set { repeatHeadersOnEveryPage = value; }
		}

		/// <summary>
		/// Specifies cell text color of lines with even line numbers
		/// </summary>
		public Color EvenLineForeColor
		{
			get { return evenLineForeColor; }
			set { evenLineForeColor = value; }
		}

		/// <summary>
		/// Specifies cell background color of lines with even line numbers
		/// </summary>
		public Color EvenLineBackColor
		{
			get { return evenLineBackColor; }
			set { evenLineBackColor = value; }
		}

		/// <summary>
		/// Specifies cell text color of lines with uneven line numbers
		/// </summary>
		public Color UnevenLineForeColor
		{
			get { return unevenLineForeColor; }
			set { unevenLineForeColor = value; }
		}

		/// <summary>
		/// Specifies cell background color of lines with uneven line numbers
		/// </summary>
		public Color UnevenLineBackColor
		{
			get { return unevenLineBackColor; }
			set { unevenLineBackColor = value; }
		}

		/// <summary>
		/// If true, line-based coloring of cell background and text is used (specified via EvenLineForeColor, EvenLineBackColor, UnevenLineForeColor, UnevenLineBackColor parameters). Otherwise, individual settings via column properties or CellForeColor and CellBackColor are used
		/// </summary>
		public bool UseAlternatingColoring
		{
			get { return useAlternatingColoring; }
			set { useAlternatingColoring = value; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public ArrayDataPrintDocument() : base()
		{
			this.Data = null;
			this.Font = new Font("Arial", 10);

			this.HeaderFont = new Font("Arial", 10, FontStyle.Bold);
			this.CellForeColor = Color.Black;
			this.CellBackColor = Color.Transparent;
			this.HeaderForeColor = Color.Black;
			this.HeaderBackColor = Color.LightGray;
			this.CellBorderColor = Color.Black;
			this.CellBorderWidth = 1;
			this.CellPadding = new Padding(0, 0, 0, 0);
			this.RepeatHeadersOnEveryPage = true;

			this.EvenLineBackColor = Color.Transparent;
			this.EvenLineForeColor = Color.Black;
			this.UnevenLineBackColor = Color.LightGray;
			this.UnevenLineForeColor = Color.Black;
			this.UseAlternatingColoring = false;

			this.Columns = new List<ArrayDataColumn>();
		}

		#endregion

		#region Helper functions

		/// <summary>
		/// Calculates the total height that column headers will occupy (if headers are disabled, 0 will be returned)
		/// </summary>
		/// <param name="columnWidths">Widths of columns in table</param>
		/// <param name="e">Print event arguments</param>
		/// <returns>Total height of row with column headers</returns>
		private int CalculateHeaderRowHeight(int[] columnWidths, PrintPageXEventArgs e)
		{
			int maxHeight = 0;
			int maxTopPadding = 0;
			int maxBottomPadding = 0;
			for (int i = 0; i < columnWidths.Length; i++)
			{
				string txt = this.Columns[i].Header;

				int left, top, bottom, right;
				left = this.CellPadding.Left + this.Columns[i].CellPadding.Left;
				right = this.CellPadding.Right + this.Columns[i].CellPadding.Right;
				top = this.CellPadding.Top + this.Columns[i].CellPadding.Top;
				bottom = this.CellPadding.Bottom + this.Columns[i].CellPadding.Bottom;
				maxTopPadding = (top > maxTopPadding ? top : maxTopPadding);
				maxBottomPadding = (bottom > maxBottomPadding ? bottom : maxBottomPadding);

				// Specify available size (with margins to be applied)
				System.Drawing.Size availableSize = new System.Drawing.Size(columnWidths[i] - left - right, e.ContentArea.Height - top - bottom);
				int charactersFitted, linesFilled;
				SizeF size = e.Graphics.MeasureString(txt, this.HeaderFont, availableSize, System.Drawing.StringFormat.GenericTypographic, out charactersFitted, out linesFilled);
				if (charactersFitted < txt.Length)
				{
					// Not all text fits: the header is cut to the content area
					return e.ContentArea.Height;
				}

				if ((int)size.Height > maxHeight)
				{
					maxHeight = (int)size.Height + 1;
				}
			}

			// Add vertical padding
			if (maxHeight >= 0)
			{
				maxHeight += maxTopPadding + maxBottomPadding;
			}

			return maxHeight;
		}

		/// <summary>
		/// Calculates total height of the table row with the specified index
		/// </summary>
		/// <param name="data">Data array</param>
		/// <param name="index">Index of the row for which to perform calculation</param>
		/// <param name="columnWidths">Widths of columns in table</param>
		/// <param name="startY">Y coordinate of the top edge of the row to draw</param>
		/// <param name="e">Print event arguments</param>
		/// <returns>Total height of the row</returns>
		private int CalculateRowHeight(Array data, int index, int[] columnWidths, int startY, PrintPageXEventArgs e)
		{
			int maxHeight = 0;
			int maxTopPadding = 0;
			int maxBottomPadding = 0;
			for (int i = 0; i < columnWidths.Length; i++)
			{
				System.Windows.Forms.Padding padding = GetCellPadding(this.Columns[i].CellPadding);
				maxTopPadding = (padding.Top > maxTopPadding ? padding.Top : maxTopPadding);
				maxBottomPadding = (padding.Bottom > maxBottomPadding ? padding.Bottom : maxBottomPadding);

				// Available size for the text
				System.Drawing.Size availableSize = new System.Drawing.Size(columnWidths[i] - padding.Left - padding.Right, e.ContentArea.Height - (startY - e.ContentArea.Top) - padding.Top - padding.Bottom);

				if (availableSize.Height <= 0)
				{
					// Impossible to print since there is not enough space
					maxHeight = -1;
					break;
				}

				string txt;
				try
				{
					// Try to convert to a string
					txt = Convert.ToString(data.GetValue(index, i));
				}
				catch (Exception)
				{
					// Failed to convert value to a string, so empty string will be printed
					txt = "";
				}

				int charactersFitted, linesFilled;
				Font fn = this.Columns[i].Font ?? this.Font;
				SizeF size = e.Graphics.MeasureString(txt, fn, availableSize, System.Drawing.StringFormat.GenericTypographic, out charactersFitted, out linesFilled);
				if (charactersFitted < txt.Length)
				{
					// Not all text fits. This indicates that the row will require a new page
					maxHeight = -1;
					break;
				}

				if ((int)size.Height > maxHeight)
				{
					maxHeight = (int)size.Height + 1;
				}
			}

			// Add vertical padding
			if (maxHeight >= 0)
			{
				maxHeight += maxTopPadding + maxBottomPadding;
			}

			return maxHeight;
		}

		/// <summary>
		/// Prints column headers on the page
		/// </summary>
		/// <param name="columnWidths">Widths of printed columns</param>
		/// <param name="rowHeight">Height of the row with column headers</param>
		/// <param name="e">Print event arguments</param>
		private void PrintHeaders(int[] columnWidths, int rowHeight, PrintPageXEventArgs e)
		{
			int left = e.ContentArea.Left;
			int top = e.ContentArea.Top;
			for (int i = 0; i < columnWidths.Length; i++)
			{
				// Column's text
				string txt = Columns[i].Header;
				Padding padding = GetCellPadding(this.Columns[i].CellPadding);
				// Cell rectangle
				RectangleF rc1 = new RectangleF(left, top, columnWidths[i], rowHeight);
				if (this.HeaderBackColor != Color.Transparent)
				{
					// Fill cell, if need to
					using (System.Drawing.Brush br = new System.Drawing.SolidBrush(this.HeaderBackColor))
					{
						e.Graphics.FillRectangle(br, rc1);
					}
				}

				if (this.CellBorderColor != Color.Transparent && this.CellBorderWidth > 0)
				{
					// Draw borders, if need to: first fill rectangle area, which is to be occupied by cell borders, then fill cell area minus padding
					using (System.Drawing.Pen pen = new System.Drawing.Pen(this.CellBorderColor))
					{
						pen.Width = this.CellBorderWidth;
						e.Graphics.DrawRectangle(pen, System.Drawing.Rectangle.Round(rc1));
					}
				}

				// Calculate the inner cell area (after paddings taken into account)
				RectangleF rc2 = new RectangleF(left + padding.Left, top + padding.Top, columnWidths[i] - padding.Left - padding.Right, rowHeight - padding.Top - padding.Bottom);

				// Print the text
				StringFormat format = new StringFormat(System.Drawing.StringFormat.GenericTypographic);

				// Set horizontal alignment
				switch (Columns[i].HorizontalAlignment)
				{
					case HorizontalAlignment.Left:
						format.Alignment = StringAlignment.Near;
						break;
					case HorizontalAlignment.Center:
						format.Alignment = StringAlignment.Center;
						break;
					case HorizontalAlignment.Right:
						format.Alignment = StringAlignment.Far;
						break;
					default:
						format.Alignment = StringAlignment.Near;
						break;
				}

				// Set vertical alignment
				switch (Columns[i].VerticalAlignment)
				{
					case VerticalAlignment.Top:
						format.LineAlignment = StringAlignment.Near;
						break;
					case VerticalAlignment.Center:
						format.LineAlignment = StringAlignment.Center;
						break;
					case VerticalAlignment.Bottom:
						format.LineAlignment = StringAlignment.Far;
						break;
					default:
						format.LineAlignment = StringAlignment.Near;
						break;
				}

				// Output the text
				using (System.Drawing.Brush br = new System.Drawing.SolidBrush(this.HeaderForeColor))
				{
					e.Graphics.DrawString(txt, this.HeaderFont, br, rc2, format);
				}
				format.Dispose();

				// Next cell will start to the right of the current cell
				left += columnWidths[i];
			}
		}

		/// <summary>
		/// Prints the specified data row
		/// </summary>
		/// <param name="data">Data array</param>
		/// <param name="row">Index of the row to be printed</param>
		/// <param name="rowHeight">Height of the row (in pixels)</param>
		/// <param name="columnWidths">Array of column widths</param>
		/// <param name="startY">Y coordinate of the top edge of the row to draw</param>
		/// <param name="e">Print event arguments</param>
		private void PrintRow(Array data, int row, int rowHeight, int[] columnWidths, int startY, int lineOnPage, PrintPageXEventArgs e)
		{
			int left = e.ContentArea.Left;
			for (int i = 0; i < columnWidths.Length; i++)
			{
				string txt;
				try
				{
					// Try to convert to a string
					txt = Convert.ToString(data.GetValue(row, i));
				}
				catch (Exception)
				{
					// Failed to convert value to a string, so empty string will be printed
					txt = "";
				}

				// Cell rectangle
				RectangleF rc1 = new RectangleF(left, startY, columnWidths[i], rowHeight);
				Color cbc;

				if (this.UseAlternatingColoring)
				{
					cbc = (lineOnPage % 2 == 0 ? this.EvenLineBackColor : this.UnevenLineBackColor);
				}
				else
				{
					cbc = (this.Columns[i].BackColor != Color.Transparent ? this.Columns[i].BackColor : this.CellBackColor);
				}

				if (cbc != Color.Transparent)
				{
					// Fill cell, if need to
					using (System.Drawing.Brush br = new System.Drawing.SolidBrush(cbc))
					{
						e.Graphics.FillRectangle(br, rc1);
					}
				}

				if (this.CellBorderColor != Color.Transparent && this.CellBorderWidth > 0)
				{
					// Draw borders, if need to: first fill rectangle area, which is to be occupied by cell borders, then fill cell area minus padding
					using (System.Drawing.Pen pen = new System.Drawing.Pen(this.CellBorderColor))
					{
						pen.Width = this.CellBorderWidth;
						e.Graphics.DrawRectangle(pen, System.Drawing.Rectangle.Round(rc1));

					}
				}

				// Calculate the inner cell area (after paddings taken into account)
				System.Windows.Forms.Padding padding = GetCellPadding(this.Columns[i].CellPadding);
				RectangleF rc2 = new RectangleF(left + padding.Left, startY + padding.Top, columnWidths[i] - padding.Horizontal, rowHeight - padding.Vertical);

				Color ctc;
				if (this.UseAlternatingColoring)
				{
					ctc = (lineOnPage % 2 == 0 ? this.EvenLineForeColor : this.UnevenLineForeColor);
				}
				else
				{
					ctc = (this.Columns[i].ForeColor != Color.Transparent ? this.Columns[i].ForeColor : this.CellForeColor);
				}

				// Print the text
				StringFormat format = new StringFormat(System.Drawing.StringFormat.GenericTypographic);
				switch (Columns[i].HorizontalAlignment)
				{
					case HorizontalAlignment.Left:
						format.Alignment = StringAlignment.Near;
						break;
					case HorizontalAlignment.Center:
						format.Alignment = StringAlignment.Center;
						break;
					case HorizontalAlignment.Right:
						format.Alignment = StringAlignment.Far;
						break;
					default:
						format.Alignment = StringAlignment.Near;
						break;
				}
				switch (Columns[i].VerticalAlignment)
				{
					case VerticalAlignment.Top:
						format.LineAlignment = StringAlignment.Near;
						break;
					case VerticalAlignment.Center:
						format.LineAlignment = StringAlignment.Center;
						break;
					case VerticalAlignment.Bottom:
						format.LineAlignment = StringAlignment.Far;
						break;
					default:
						format.LineAlignment = StringAlignment.Near;
						break;
				}

				Font fn = this.Columns[i].Font ?? this.Font;
				// Output the text
				using (System.Drawing.Brush br = new System.Drawing.SolidBrush(ctc))
				{
					e.Graphics.DrawString(txt, fn, br, rc2, format);
				}
				format.Dispose();

				// Next cell will start to the right of the current cell
				left += columnWidths[i];
			}
		}

		#endregion

		/// <summary>
		/// Called once at the start of the printing operation
		/// </summary>
		/// <param name="e">Print operation arguments</param>
		protected override void OnBeginPrintX(PrintXEventArgs e)
		{
			this.CurrentIndex = 0;
			this.DataLineOnPage = 0;
		}

		/// <summary>
		/// Called for every page that is to be printed
		/// </summary>
		/// <param name="e">Information about the page to be printed</param>
		protected override void OnPrintPageX(PrintPageXEventArgs e)
		{
			this.DataLineOnPage = 0;

			// No data means there is nothing to print
			if (this.Data == null || this.Data.GetLength(0) == 0 || this.CurrentIndex >= this.Data.GetLength(0))
				return;

			// Get the number of columns
			int numColumns;
			bool printHeaders;

			if (this.Columns != null)
			{
				// Column headers are to be printed. First, check that there are enough columns specified (and create the non-existant ones, if need to)
				while (this.Columns.Count < this.Data.GetLength(1))
				{
					this.Columns.Add(new ArrayDataColumn());
				}

				numColumns = Math.Min(this.Columns.Count, this.Data.GetLength(1));
				printHeaders = true;
			}
			else
			{
				// No header printing
				numColumns = this.Data.GetLength(1);
				printHeaders = false;
			}

			// No point to print a document without columns
			if (numColumns <= 0)
				return;

			// Columns' widths
			int[] colWidths = new int[numColumns];

			// Calculate the columns' horizontal size from their percentage width and the available area
			// The situation is not straightforward due to the fact that Column.Width property can
			// have values between 0 and 1. In this case width represents a percentage to
			// occupy from the entire available width. However, a value >= 1 (e.g. 1.1) is regarded
			// as an absolute value in inches
			bool adjustColumnWidths = false;

			if (this.Columns != null)
			{
				// Detect whether we have a document in which column percentages depend strictly on container
				float sumWidths = 0;
				for (int i = 0; i < numColumns; i++)
					sumWidths += this.Columns[i].Width;

				if (Math.Abs(sumWidths) < 1e-10)
				{
					adjustColumnWidths = false;
				}
				else
				{
					for (int i = 0; i < numColumns; i++)
					{
						colWidths[i] = (int)(this.Columns[i].Width / sumWidths * e.ContentArea.Width);
					}

					adjustColumnWidths = true;
				}
			}

			// Uniform distribution of column widths
			if (!adjustColumnWidths)
			{
				for (int i = 0; i < numColumns; i++)
				{
					colWidths[i] = e.ContentArea.Width / numColumns;
				}
			}

			// Current Y position of the next row to be printed
			int currentY = e.ContentArea.Top;

			// Print column headers only if there are any column settings
			int rowHeight;
			if (printHeaders && (this.Columns != null && this.RepeatHeadersOnEveryPage || this.PageNumber == 1))
			{
				rowHeight = CalculateHeaderRowHeight(colWidths, e);
				PrintHeaders(colWidths, rowHeight, e);

				// Move to the next Y position where the first row of the table is going to be printed
				currentY += rowHeight;
			}

			int row;
			for (row = this.CurrentIndex; row < this.Data.GetLength(0); row++)
			{
				// Height of the row's cells
				rowHeight = CalculateRowHeight(this.Data, row, colWidths, currentY, e);
				if (rowHeight < 0 && this.DataLineOnPage == 0 && (!printHeaders || this.RepeatHeadersOnEveryPage || this.PageNumber > 1))
				{
					// The row does not fit even on a new page, so print what fits of it here
					rowHeight = e.ContentArea.Bottom - currentY;
				}
				if (rowHeight < 0)
				{
					// Not all text fits on the page, so this page is full
					e.HasMorePages = true;
					this.CurrentIndex = row;
					break;
				}
				PrintRow(this.Data, row, rowHeight, colWidths, currentY, this.DataLineOnPage, e);

				// Move down to the next row
				currentY += rowHeight;
				this.DataLineOnPage++;
			}
		}

		#region Additional functions

		private Padding GetCellPadding(Padding cPadding)
		{
			return new Padding(this.CellPadding.Left + cPadding.Left, this.CellPadding.Top + cPadding.Top, this.CellPadding.Right + cPadding.Right, this.CellPadding.Bottom + cPadding.Bottom);
		}

		#endregion
	}
}
