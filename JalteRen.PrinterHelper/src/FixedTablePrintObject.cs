/*
 * Draws a RowCount by ColumnCount grid of equal cells inside the object's display rectangle, with
 * optional border lines, and writes each cell's value as text aligned within its padded cell. The
 * same settings and cell values are saved to XML and read back: a Table element holds count and
 * border attributes, then Alignment and Padding children, then a TableEntry container with one
 * TableEntry child per cell. The save and load methods depend on this exact layout, so any change
 * to one must be matched in the other. After a load, every cell in Data holds a string, whatever
 * type it held before.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Globalization;
using System.Xml;

namespace JalteRen.PrinterHelper
{
	/// <summary>
	/// Print object with a table with settable border and alignment parameters
	/// </summary>
	public class FixedTablePrintObject:PrintObject
	{
		#region Properties

        /// <summary> Number of rows in table</summary>
        public int RowCount { get; set; }
        /// <summary> Number of columns in table</summary>
        public int ColumnCount { get; set; }
		
        /// <summary> Width of borders.</summary>
        /// <remarks> Set to 0 to disable borders.</remarks>
        public int BorderWidth { get; set; }
        /// <summary> Color of borders.</summary>
        public Color BorderColor { get; set; }
		
        /// <summary> Vertical alignment of text within cell.</summary>
        public VerticalAlignment VerticalAlignment { get; set; }
        /// <summary> Horizontal alignment of text within cell.</summary>
        public HorizontalAlignment HorizontalAlignment { get; set; }

		/// <summary>
		/// Array of data to store in table.
		/// </summary>
		/// <remarks> Should be an array of objects of size RowCount by ColumnCount</remarks>
        public object[,] Data { get; set; }

		/// <summary> Padding to add within each cell.</summary>
        public System.Windows.Forms.Padding CellPadding { get; set; }
		
		#endregion

		/// <summary> Default constructor </summary>
		public FixedTablePrintObject():base()
		{
			// The defaults give a 2 by 2 table with a 1-unit black border, centred text and 2
			// units of padding on every side.
			RowCount = 2;
			ColumnCount = 2;
			BorderWidth = 1;
			BorderColor = Color.Black;
            VerticalAlignment = VerticalAlignment.Center;
            HorizontalAlignment = HorizontalAlignment.Center;
			// While Data is null, DoPrint draws only the grid lines and the save method writes
			// empty cells.
			Data = null;
			CellPadding = new Padding(2,2,2,2);
		}
		
        /// <summary> Draws the table and cell values.</summary>
        /// <remarks>
        /// The method assumes that any existing transformation matrix is already set.
        /// </remarks>
        protected override void DoPrint(Graphics g, bool printerMode = false, PrinterHelper.PageInfo pi = null)
        {
			//get display rect
			System.Drawing.Rectangle r = this.DisplayRectangleX(printerMode);
			
			//make sure table is viable
			if((this.ColumnCount > 0) && (this.RowCount > 0))
			{
				//compute cell dimensions
				float w;
				float h;
				// One unit is taken off each dimension so the last grid line falls inside the
				// rectangle; e.g. with a width of 201 and 4 columns, w is 50 and the last vertical
				// line is drawn at r.X + 200.
				w = (r.Width-1)/(float)ColumnCount;
				h = (r.Height-1)/(float)RowCount;
				
				//create brushes and pens for drawing
				using(Brush textBrush = new SolidBrush(this.ForeColor))
				using (Pen p = new Pen(this.BorderColor))
				{
                    //set border width
					p.Width = BorderWidth;
					
					//draw lines
					for(int row = 0;row<=RowCount;row++)
					{
						// A border width of zero or a Transparent colour turns off all lines, but
						// the cell text is still drawn; the loop runs to RowCount inclusive,
						// giving RowCount + 1 horizontal lines.
						if(BorderWidth > 0 && this.BorderColor != Color.Transparent)
						{
							//draw horizontal line
							g.DrawLine(p, r.X, r.Y + row * h, r.X + r.Width, r.Y + row * h);
						}
						
						//draw columns
						for(int column = 0;column<=ColumnCount;column++)
						{
							// Running to ColumnCount inclusive gives ColumnCount + 1 vertical
							// lines, including the closing right edge.
							if(BorderWidth > 0 && this.BorderColor != Color.Transparent)
							{
								//draw vertical line
								g.DrawLine(p, r.X + column * w, r.Y, r.X + column * w, r.Y+r.Height);
							}
							
							//draw cell data
							
							//make sure array is not empty, row, column are within bounds, and we
							//are not drawing lines
							if((Data != null) && (Data.GetLength(0) > row) && (Data.GetLength(1) > column) && row!=RowCount && column != ColumnCount)
							{
								//wrap in a try block to make sure casting is safe
								try
								{
                                    //convert data element to a string value
									string val;
									// A null cell converts to an empty string. The text is laid
									// out in a box moved in from the cell corner by the left and
									// top padding and shrunk by the total padding; e.g. w = 50
									// with 2 on each side gives a 46-wide box starting 2 units in.
									// Any exception while converting or drawing is caught, so the
									// remaining cells are still drawn.
									val = Convert.ToString(Data[row,column]);
									
									//compute the draw format
									StringFormat sf;
                                    // Starting from the typographic format avoids the extra space
                                    // GDI+ normally adds around text, so alignment is measured
                                    // against the padded box itself.
                                    sf = new StringFormat(StringFormat.GenericTypographic);
									
									//set horizontal alignment
									switch(HorizontalAlignment)
									{
										// Near and Far are the start and end of the line, so Left
										// maps to Near and Right to Far.
										case HorizontalAlignment.Left:
											sf.Alignment = StringAlignment.Near;
											break;
										case HorizontalAlignment.Center:
											sf.Alignment = StringAlignment.Center;
											break;
										case HorizontalAlignment.Right:
											sf.Alignment = StringAlignment.Far;
											break;
										default:
											sf.Alignment = StringAlignment.Near;
											break;
									}
									
									//set vertical alignment
									switch(VerticalAlignment)
									{
										// For the line alignment, Near is the top of the box and
										// Far is the bottom.
										case VerticalAlignment.Top:
											sf.LineAlignment = StringAlignment.Near;
											break;
										case VerticalAlignment.Center:
											sf.LineAlignment = StringAlignment.Center;
											break;
										case VerticalAlignment.Bottom:
											sf.LineAlignment = StringAlignment.Far;
											break;
										default:
											sf.LineAlignment = StringAlignment.Near;
											break;
									}
									
									//compute draw rectangle
									Rectangle drawRect=new Rectangle((int)(r.X + column * w + CellPadding.Left),
                                                                    (int)(r.Y + row * h + CellPadding.Top),
								                                    (int)(w - CellPadding.Horizontal),
                                                                    (int)(h - CellPadding.Vertical));
									
									//draw the string
									g.DrawString(val,this.Font,textBrush,drawRect,sf);
									sf.Dispose();
								}
								catch(Exception)
								{
									//ignore if we could not parse data
								}
							}
						}
					}
				}
			}
        }
		
        /// <summary> Serializes the object.</summary>
        protected override void SerializeLocalDataToXml(ref XmlDocument xmldoc, ref XmlElement rootElement)
        {
            //create table element
            XmlElement tableElement = xmldoc.CreateElement("Table");

            //set row and column counts
            tableElement.SetAttribute("rows", RowCount.ToString(CultureInfo.InvariantCulture));
            // Numbers are written with the invariant culture so the XML reads back the same under
            // any machine locale.
            tableElement.SetAttribute("columns", ColumnCount.ToString(CultureInfo.InvariantCulture));
			
            //set border parameters
            tableElement.SetAttribute("borderWidth", BorderWidth.ToString(CultureInfo.InvariantCulture));
            // Named colours are written by name, other opaque colours as #RRGGBB and partly
            // transparent ones as #AARRGGBB; FromHtml reverses this on load.
            tableElement.SetAttribute("borderColor", BorderColor.IsNamedColor || BorderColor.A == 255 ? ColorTranslator.ToHtml(BorderColor) : "#" + BorderColor.ToArgb().ToString("X8", CultureInfo.InvariantCulture));
			
            //serialize alignment
            XmlElement alignmentElement = xmldoc.CreateElement("Alignment");
            // The enums are stored by member name, and Enum.Parse reads these names back on load.
            alignmentElement.SetAttribute("verticalAlignment", this.VerticalAlignment.ToString());
            alignmentElement.SetAttribute("horizontalAlignment", this.HorizontalAlignment.ToString());
            tableElement.AppendChild(alignmentElement);

            //set padding parameters
			XmlElement paddingElement = xmldoc.CreateElement("Padding");
			// Each side of the padding is stored separately, because the four sides can differ.
			paddingElement.SetAttribute("top", this.CellPadding.Top.ToString(CultureInfo.InvariantCulture));
			paddingElement.SetAttribute("bottom", this.CellPadding.Bottom.ToString(CultureInfo.InvariantCulture));
			paddingElement.SetAttribute("left", this.CellPadding.Left.ToString(CultureInfo.InvariantCulture));
			paddingElement.SetAttribute("right", this.CellPadding.Right.ToString(CultureInfo.InvariantCulture));
			tableElement.AppendChild(paddingElement);
			
            //serialize data
			XmlElement tableDataElement = xmldoc.CreateElement("TableEntry");
			// One entry is written for every row and column index, in row-major order; each entry
			// carries its own row and column, so the loader does not depend on the order.
			for(int row=0;row<RowCount;row++)
			{
				for(int column=0;column<ColumnCount;column++)
				{
					XmlElement cellElement = xmldoc.CreateElement("TableEntry");
					cellElement.SetAttribute("row",row.ToString(CultureInfo.InvariantCulture));
					cellElement.SetAttribute("column",column.ToString(CultureInfo.InvariantCulture));
					
					XmlCDataSection elementTextNode;
					if(Data != null && Data.GetLength(0) > row && Data.GetLength(1) > column)
					{
						// A CDATA section keeps the cell text exactly as written, including
						// characters that would otherwise need escaping in XML.
						elementTextNode = xmldoc.CreateCDataSection(Convert.ToString(Data[row,column]));
					}
					else
					{
						// A cell with no data is written as empty text, so reloading gives an
						// empty string there.
						elementTextNode = xmldoc.CreateCDataSection("");
					}
					
					cellElement.AppendChild(elementTextNode);
					tableDataElement.AppendChild(cellElement);
				}
			}
			
			// The container uses the same TableEntry name as its cells; the loader relies on the
			// container being the first TableEntry in document order.
			tableElement.AppendChild(tableDataElement);
			
			//add to the display element
			rootElement.AppendChild(tableElement);
		}
        /// <summary> Deserializers the object from xml.</summary>
        protected override void DeserializeLocalDataFromXml(ref XmlDocument xmldoc, ref XmlElement rootElement)
        {
            //deserialize table element
            XmlNodeList elements;
            // Only the first Table element found under the root is read.
            elements = rootElement.GetElementsByTagName("Table");
            XmlElement tableElement;
            tableElement = (XmlElement)elements[0];

            //get row and column counts
            RowCount = Convert.ToInt32(tableElement.GetAttribute("rows"), CultureInfo.InvariantCulture);
            ColumnCount = Convert.ToInt32(tableElement.GetAttribute("columns"), CultureInfo.InvariantCulture);

			//get border parameters
            BorderWidth = Convert.ToInt32(tableElement.GetAttribute("borderWidth"), CultureInfo.InvariantCulture);

            // The colour string comes from ColorTranslator.ToHtml on save.
            BorderColor = ColorTranslator.FromHtml(tableElement.GetAttribute("borderColor"));
			
            //deserialize alignment
            elements = tableElement.GetElementsByTagName("Alignment");
            XmlElement alignmentElement;
            alignmentElement = (XmlElement)elements[0];

            // Enum.Parse is case-sensitive here and throws on a name that is not a member of the
            // enum.
            VerticalAlignment = (VerticalAlignment)Enum.Parse(typeof(VerticalAlignment),alignmentElement.GetAttribute("verticalAlignment"));
            HorizontalAlignment = (HorizontalAlignment)Enum.Parse(typeof(HorizontalAlignment),alignmentElement.GetAttribute("horizontalAlignment"));

            //deserialize cell padding
            elements = tableElement.GetElementsByTagName("Padding");
            XmlElement paddingElement;
            paddingElement = (XmlElement)elements[0];
            
            int left;
            int top;
            int right;
            int bottom;
            // The attributes are read by name, then passed in Padding's constructor order of left,
            // top, right, bottom.
            left = Convert.ToInt32(paddingElement.GetAttribute("left"), CultureInfo.InvariantCulture);
            top = Convert.ToInt32(paddingElement.GetAttribute("top"), CultureInfo.InvariantCulture);
            right = Convert.ToInt32(paddingElement.GetAttribute("right"), CultureInfo.InvariantCulture);
            bottom = Convert.ToInt32(paddingElement.GetAttribute("bottom"), CultureInfo.InvariantCulture);
            this.CellPadding = new Padding(left, top, right, bottom);

			//deserialize data
			Data = new object[RowCount,ColumnCount];
			// The array is sized from the stored counts before any entries are read, so each
			// entry's row and column must fall within those counts.
			elements = tableElement.GetElementsByTagName("TableEntry");
			// The first match is the container, and searching inside it returns only the per-cell
			// entries.
			elements = ((XmlElement)elements[0]).GetElementsByTagName("TableEntry");
			// Cells with no matching entry in the XML remain null.
			for(int i=0;i<elements.Count;i++)
			{
				XmlElement cellElement;
				
				cellElement = (XmlElement)elements[i];
				
				int row;
				int column;
				
				row = Convert.ToInt32(cellElement.GetAttribute("row"), CultureInfo.InvariantCulture);
				column = Convert.ToInt32(cellElement.GetAttribute("column"), CultureInfo.InvariantCulture);
				
				XmlCDataSection cDataElement;
				// Each entry's first child is expected to be the CDATA section written on save.
				cDataElement = (XmlCDataSection)cellElement.FirstChild;
				
				Data[row,column] = cDataElement.Value;
			}
		}
    }
}
