using System.Drawing;
using System.Xml;

namespace JalteRen.PrinterHelper
{
	/// <summary>
	/// Marks the area of the page where a PrintDocumentX prints its own content.
	/// It shows in the designer and prints nothing on the page.
	/// </summary>
	public class ContentAreaPrintObject : PrintObject
	{
		protected override void DoPrint(Graphics g, bool printerMode = false, PageInfo pi = null)
		{
			if (!printerMode)
			{
				DrawBackground(g, printerMode);
				using (Brush brush = new SolidBrush(ForeColor))
				{
					g.DrawString(Name, Font, brush, DisplayRectangleX(printerMode));
				}
			}
		}

		protected override void SerializeLocalDataToXml(ref XmlDocument xmldoc, ref XmlElement rootElement)
		{
		}

		protected override void DeserializeLocalDataFromXml(ref XmlDocument xmldoc, ref XmlElement rootElement)
		{
		}
	}
}
