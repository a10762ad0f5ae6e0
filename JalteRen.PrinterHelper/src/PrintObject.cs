/*
 * Base class of every print object: a control that draws itself in the designer and on the page,
 * and that saves its common settings to XML and reads them back. The common settings are written
 * as attributes of the object's own element, named after its kind, so that the subclasses' own
 * child elements are the only elements their look-ups find.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace JalteRen.PrinterHelper
{
	/// <summary>
	/// A control that can be printed on a page
	/// </summary>
	public abstract class PrintObject : Control
	{
		private string p_PropertyName;

		/// <summary>
		/// Key of the document property or page information printed instead of the Text
		/// </summary>
		[Category("Data")]
		public string PropertyName
		{
			get { return p_PropertyName; }
			set { p_PropertyName = value; }
		}

		protected PrintObject()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
			BackColor = Color.Transparent;
			ForeColor = Color.Black;
			PropertyName = "";
		}

		/// <summary>
		/// Draws the object on the page
		/// </summary>
		public void Print(PrintPageEventArgs e, PageInfo pi)
		{
			DoPrint(e.Graphics, true, pi);
		}

		/// <summary>
		/// Called at the start of a print run
		/// </summary>
		public virtual void BeginPrint(PrintEventArgs e, PageInfo pi)
		{
		}

		/// <summary>
		/// Called at the end of a print run
		/// </summary>
		public virtual void EndPrint(PrintEventArgs e, PageInfo pi)
		{
		}

		protected abstract void DoPrint(Graphics g, bool printerMode = false, PageInfo pi = null);
		protected abstract void SerializeLocalDataToXml(ref XmlDocument xmldoc, ref XmlElement rootElement);
		protected abstract void DeserializeLocalDataFromXml(ref XmlDocument xmldoc, ref XmlElement rootElement);

		/// <summary>
		/// Where the object draws: its bounds on the page, or its own client area in the designer
		/// </summary>
		protected Rectangle DisplayRectangleX(bool printerMode)
		{
			return printerMode ? new Rectangle(Location, Size) : ClientRectangle;
		}

		/// <summary>
		/// Fills the display rectangle with BackColor unless it is Transparent
		/// </summary>
		protected void DrawBackground(Graphics g, bool printerMode)
		{
			if (BackColor != Color.Transparent)
			{
				using (Brush brush = new SolidBrush(BackColor))
				{
					g.FillRectangle(brush, DisplayRectangleX(printerMode));
				}
			}
		}

		/// <summary>
		/// The crossed-out box drawn where a code cannot be encoded
		/// </summary>
		protected void DrawCrossedBox(Graphics g, bool printerMode)
		{
			Rectangle boundRectangle = this.DisplayRectangleX(printerMode);
			using (Brush bb = new SolidBrush(this.BackColor))
			{
				g.FillRectangle(bb, boundRectangle);
			}

			using (Pen pf = new Pen(this.ForeColor))
			{
				pf.Width = 2;
				g.DrawLine(pf, boundRectangle.X, boundRectangle.Y, boundRectangle.X + boundRectangle.Width - 1, boundRectangle.Y + boundRectangle.Height - 1);
				g.DrawLine(pf, boundRectangle.X, boundRectangle.Y + boundRectangle.Height - 1, boundRectangle.X + boundRectangle.Width - 1, boundRectangle.Y);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			DoPrint(e.Graphics, false, null);
			base.OnPaint(e);
		}

		/// <summary>
		/// Appends an element for this object, with its common and its own settings, to rootElement
		/// </summary>
		public void SerializeToXml(ref XmlDocument xmldoc, ref XmlElement rootElement)
		{
			XmlElement elmnt = xmldoc.CreateElement(GetType().Name);
			elmnt.SetAttribute("name", Name);
			elmnt.SetAttribute("text", Text);
			elmnt.SetAttribute("x", Location.X.ToString(CultureInfo.InvariantCulture));
			elmnt.SetAttribute("y", Location.Y.ToString(CultureInfo.InvariantCulture));
			elmnt.SetAttribute("width", Size.Width.ToString(CultureInfo.InvariantCulture));
			elmnt.SetAttribute("height", Size.Height.ToString(CultureInfo.InvariantCulture));
			elmnt.SetAttribute("font", TypeDescriptor.GetConverter(typeof(Font)).ConvertToInvariantString(Font));
			elmnt.SetAttribute("foreColor", ColorTranslator.ToHtml(ForeColor));
			elmnt.SetAttribute("backColor", ColorTranslator.ToHtml(BackColor));
			elmnt.SetAttribute("padding", string.Join(",", Padding.Left, Padding.Top, Padding.Right, Padding.Bottom));
			elmnt.SetAttribute("propertyName", PropertyName);
			SerializeLocalDataToXml(ref xmldoc, ref elmnt);
			rootElement.AppendChild(elmnt);
		}

		/// <summary>
		/// Creates the print object that the element describes, or null for an element of no known kind
		/// </summary>
		public static PrintObject CreateFromXml(XmlDocument xmldoc, XmlElement element)
		{
			Type type = typeof(PrintObject).Assembly.GetType(typeof(PrintObject).Namespace + "." + element.Name);
			if (type == null || type.IsAbstract || !type.IsSubclassOf(typeof(PrintObject)))
			{
				return null;
			}

			PrintObject po = (PrintObject)Activator.CreateInstance(type);
			po.Name = element.GetAttribute("name");
			po.Text = element.GetAttribute("text");
			po.Location = new Point(Convert.ToInt32(element.GetAttribute("x"), CultureInfo.InvariantCulture), Convert.ToInt32(element.GetAttribute("y"), CultureInfo.InvariantCulture));
			po.Size = new Size(Convert.ToInt32(element.GetAttribute("width"), CultureInfo.InvariantCulture), Convert.ToInt32(element.GetAttribute("height"), CultureInfo.InvariantCulture));
			po.Font = (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromInvariantString(element.GetAttribute("font"));
			po.ForeColor = ColorTranslator.FromHtml(element.GetAttribute("foreColor"));
			po.BackColor = ColorTranslator.FromHtml(element.GetAttribute("backColor"));
			string[] padding = element.GetAttribute("padding").Split(',');
			po.Padding = new Padding(Convert.ToInt32(padding[0], CultureInfo.InvariantCulture), Convert.ToInt32(padding[1], CultureInfo.InvariantCulture), Convert.ToInt32(padding[2], CultureInfo.InvariantCulture), Convert.ToInt32(padding[3], CultureInfo.InvariantCulture));
			po.PropertyName = element.GetAttribute("propertyName");
			po.DeserializeLocalDataFromXml(ref xmldoc, ref element);
			return po;
		}
	}
}
