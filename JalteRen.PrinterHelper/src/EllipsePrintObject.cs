using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;

namespace JalteRen.PrinterHelper
{
	/// <summary>
	/// A print object that draws an ellipse.
	/// </summary>
	public class EllipsePrintObject : PrintObject
	{
		private int m_BorderWidth;

		/// <summary>
		/// Gets or sets the width of the border.
		/// </summary>
		/// <value>The width of the border.</value>
		[Description("border line width"), DefaultValue(1), Category("Appearance")]
		public int BorderWidth
		{
			get{ return m_BorderWidth; }
			set{ m_BorderWidth = value; }
		}

		private Color fillColor;

		/// <summary>
		/// Gets or sets the fill color.
		/// </summary>
		/// <value>The fill color.</value>
		[Description("ellipse fill color"), DefaultValue(typeof(Color), "Transparent"), Category("Appearance")]
		public Color FillColor
		{
			get{ return fillColor; }
			set{ fillColor = value; }
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="EllipsePrintObject"/> class.
		/// </summary>
		public EllipsePrintObject() :
			base()
		{
			BorderWidth = 1;
			FillColor = Color.Transparent;
		}

		/// <summary>
		/// Prints the specified g.
		/// </summary>
		/// <param name="g">The g.</param>
		protected override void DoPrint(System.Drawing.Graphics g, bool printerMode = false, PageInfo pi = null)
		{
			Rectangle r = DisplayRectangleX(printerMode);
			if(FillColor != Color.Transparent)
			{
				using(Brush brush = new SolidBrush(FillColor))
				{
					g.FillEllipse(brush, r.X, r.Y, r.Width - 1, r.Height - 1);
				}
			}

			if(ForeColor != Color.Transparent && BorderWidth > 0)
			{
				using(Pen pen = new Pen(ForeColor, BorderWidth))
				{
					g.DrawEllipse(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
				}
			}
		}

		/// <summary>
		/// Serializes the local data to XML.
		/// </summary>
		/// <param name="xmldoc">The xmldoc.</param>
		/// <param name="rootElement">The root element.</param>
		protected override void SerializeLocalDataToXml(ref XmlDocument xmldoc, ref XmlElement rootElement)
		{
			XmlElement element = xmldoc.CreateElement("BorderWidth"); 
			element.SetAttribute("value", BorderWidth.ToString(System.Globalization.CultureInfo.InvariantCulture) );
			rootElement.AppendChild(element);

			element = xmldoc.CreateElement("FillColor");
			element.SetAttribute("value", ColorTranslator.ToHtml(FillColor) );
			rootElement.AppendChild(element);

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            using (System.IO.StringWriter sw = new System.IO.StringWriter(sb))
            {
                using (XmlTextWriter xtw = new XmlTextWriter(sw))
                {
                    xtw.Formatting = Formatting.Indented;
                    xmldoc.Save(xtw);
                }
            }
		}

        /// <summary>
        /// Deserializes the local data from XML.
        /// </summary>
        /// <param name="xmldoc">The xmldoc.</param>
        /// <param name="rootElement">The root element.</param>
        protected override void DeserializeLocalDataFromXml(ref XmlDocument xmldoc, ref XmlElement rootElement)
		{
			XmlNodeList nl = rootElement.GetElementsByTagName("BorderWidth");
			XmlElement e = (XmlElement) nl[0];
            BorderWidth = Convert.ToInt32(e.GetAttribute("value"), System.Globalization.CultureInfo.InvariantCulture);

			nl = rootElement.GetElementsByTagName("FillColor");
			e = (XmlElement) nl[0];
			FillColor = ColorTranslator.FromHtml(e.GetAttribute("value"));

		}
	}
}
