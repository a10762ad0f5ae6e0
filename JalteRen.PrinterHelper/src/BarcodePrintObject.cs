/*
 * Draws its Text as a one-dimensional barcode of the chosen BarcodeType, with the text under the
 * bars. ZXing's writers give the modules, add a left-off check digit and refuse text that the
 * symbology cannot hold; such text draws the crossed-out box that QRCodePrintObject draws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using ZXing;
using ZXing.Common;

namespace JalteRen.PrinterHelper
{
	/// <summary>
	/// A print object that draws a barcode.
	/// </summary>
	public class BarcodePrintObject : PrintObject
	{
		/// <summary>
		/// Backing field for BarcodeType; its value picks the ZXing format in Encode and is saved
		/// by enum name.
		/// </summary>
		private BarcodeType p_BarcodeType;

		[Category("Appearance")]
		public BarcodeType BarcodeType
		{
			get { return p_BarcodeType; }
			set { p_BarcodeType = value; }
		}

		public BarcodePrintObject()
		{
			// New objects start as EAN-13; the designer's toolbar gives the ones it adds UPC-A, as
			// the toolbar test checks.
			BarcodeType = BarcodeType.EAN13;
		}

		protected override void DoPrint(Graphics g, bool printerMode = false, PageInfo pi = null)
		{
			string text = this.Text;
			// A document property replaces Text only when printing, PropertyName is set and the
			// key exists; the designer always shows Text.
			if (printerMode && pi != null && pi.DocumentProperties != null && !string.IsNullOrEmpty(PropertyName) && pi.DocumentProperties.ContainsKey(PropertyName))
			{
				text = pi.DocumentProperties[PropertyName];
			}

			Rectangle boundRectangle = this.DisplayRectangleX(printerMode);
			BitMatrix modules;
			// Any exception from Encode draws the crossed box, which fills BackColor itself, and
			// nothing else.
			try
			{
				modules = Encode(text);
			}
			catch (Exception)
			{
				DrawCrossedBox(g, printerMode);
				return;
			}

			DrawBackground(g, printerMode);
			// Bars fill the padded box across its width, e.g. a 200 wide box with padding 5 on
			// each side leaves 190, and EAN-13's 95 modules make each module 2 wide.
			RectangleF graphRectangle = new RectangleF(boundRectangle.X + Padding.Left, boundRectangle.Y + Padding.Top, boundRectangle.Width - Padding.Horizontal, boundRectangle.Height - Padding.Vertical);
			// Bar height is what the text line leaves: a 100 high padded box with a 15 high font
			// gives 85 for the bars.
			float textHeight = Font.GetHeight(g);
			float barHeight = graphRectangle.Height - textHeight;
			float moduleWidth = graphRectangle.Width / modules.Width;
			using (Brush brush = new SolidBrush(ForeColor))
			{
				// Each run of adjacent dark modules is drawn as one rectangle, then start jumps to
				// its end: dark, dark, light, dark gives rectangles at modules 0 and 3, two and
				// one module wide.
				for (int start = 0; start < modules.Width; start++)
				{
					if (modules[start, 0])
					{
						int end = start;
						while (end + 1 < modules.Width && modules[end + 1, 0])
						{
							end++;
						}
						g.FillRectangle(brush, graphRectangle.X + start * moduleWidth, graphRectangle.Y, (end - start + 1) * moduleWidth, barHeight);
						start = end;
					}
				}

				using (StringFormat format = new StringFormat() { Alignment = StringAlignment.Center })
				{
					g.DrawString(text, Font, brush, new RectangleF(graphRectangle.X, graphRectangle.Y + barHeight, graphRectangle.Width, textHeight), format);
				}
			}
		}

		private BitMatrix Encode(string text)
		{
			BarcodeFormat format;
			// EAN13 and any value not listed fall to the default EAN-13 format.
			switch (BarcodeType)
			{
				case BarcodeType.EAN8:
					format = BarcodeFormat.EAN_8;
					break;
				case BarcodeType.UPCA:
					format = BarcodeFormat.UPC_A;
					break;
				case BarcodeType.ISBN:
					// An ISBN-13 is printed as the EAN-13 of its digits
					text = text.Replace("-", "").Replace(" ", "");
					format = BarcodeFormat.EAN_13;
					break;
				case BarcodeType.Code39:
					format = BarcodeFormat.CODE_39;
					break;
				default:
					format = BarcodeFormat.EAN_13;
					break;
			}

			Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
			hints[EncodeHintType.MARGIN] = 0;
			// Margin 0 keeps quiet zones out, and width 0 with height 1 gives a one-row matrix
			// exactly as wide as the code's modules, which DoPrint reads as modules[x, 0].
			return new MultiFormatWriter().encode(text, format, 0, 1, hints);
		}

		protected override void SerializeLocalDataToXml(ref XmlDocument xmldoc, ref XmlElement rootElement)
		{
			XmlElement elmnt = xmldoc.CreateElement("Barcode");
			elmnt.SetAttribute("type", this.BarcodeType.ToString());
			rootElement.AppendChild(elmnt);
		}

		protected override void DeserializeLocalDataFromXml(ref XmlDocument xmldoc, ref XmlElement rootElement)
		{
			// Takes the first Barcode element; with none the indexer gives null and GetAttribute
			// throws, and an unknown type name makes Enum.Parse throw.
			XmlElement elmnt = (XmlElement)rootElement.GetElementsByTagName("Barcode")[0];
			this.BarcodeType = (BarcodeType)Enum.Parse(typeof(BarcodeType), elmnt.GetAttribute("type"));
		}
	}
}
