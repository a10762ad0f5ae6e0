using System;
using System.Data.SqlTypes;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace JalteRen.PrinterHelper
{
	/// <summary>
	/// A document template made of print objects.
	/// </summary>
	public class DocumentTemplate
	{
		private PrintObjectCollection printObjects;

		/// <summary>
		/// Gets the print objects.
		/// </summary>
		/// <value>The print objects.</value>
		public PrintObjectCollection PrintObjects
		{
			get{ return printObjects; }
			private set{ printObjects = value; }
		}

		/// <summary>
		/// Gets a value indicating whether [contains content area].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [contains content area]; otherwise, <c>false</c>.
		/// </value>
		public bool ContainsContentArea
		{
			get
			{
				bool retval = false;

				foreach( PrintObject p in PrintObjects )
				{
					if( p.GetType() == typeof(ContentAreaPrintObject) )
					{
						retval = true;
					}
				}

				return retval;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentTemplate"/> class.
		/// </summary>
		public DocumentTemplate()
		{
			PrintObjects = new PrintObjectCollection();
		}

		/// <summary>
		/// Adds the print object.
		/// </summary>
		/// <param name="po">The po.</param>
		public void AddPrintObject(PrintObject po)
		{
			PrintObjects.Add(po);
		}

		/// <summary>
		/// Removes the print object.
		/// </summary>
		/// <param name="po">The po.</param>
		public void RemovePrintObject(PrintObject po)
		{
			if( PrintObjects.Contains(po) )
			{
				PrintObjects.Remove(po);
			}
		}

		/// <summary>
		/// Removes the print object at.
		/// </summary>
		/// <param name="index">The index.</param>
		public void RemovePrintObjectAt(int index)
		{
			if( index >= 0 && index < PrintObjects.Count )
			{
				PrintObjects.RemoveAt(index);
			}
		}

		/// <summary>
		/// Clears this instance.
		/// </summary>
		public void Clear()
		{
			PrintObjects.Clear();
		}

		/// <summary>
		/// Brings to front.
		/// </summary>
		/// <param name="po">The po.</param>
		public void BringToFront(PrintObject po)
		{
			RemovePrintObject(po);
			PrintObjects.Add(po);
		}

		/// <summary>
		/// Sends to back.
		/// </summary>
		/// <param name="po">The po.</param>
		public void SendToBack(PrintObject po)
		{
			System.Collections.Generic.List<PrintObject> newList = new System.Collections.Generic.List<PrintObject>(PrintObjects);
			newList.Remove(po);
			PrintObjects.Clear();
			PrintObjects.Add(po);
			PrintObjects.AddRange( newList );
		}

		/// <summary>
		/// Gets the content area.
		/// </summary>
		/// <returns></returns>
		public Rectangle GetContentArea()
		{
			Rectangle retval = Rectangle.Empty;
			foreach( PrintObject p in PrintObjects )
			{
				if( p.GetType() == typeof(ContentAreaPrintObject) )
				{
					retval = new Rectangle(p.Location.X, p.Location.Y, p.Size.Width, p.Size.Height);
				}
			}
			return retval;
		}

		/// <summary>
		/// Prints the template onto the page.
		/// </summary>
		/// <param name="e">The print page event arguments.</param>
		/// <param name="pi">The page info.</param>
		public void Print(PrintPageEventArgs e, PageInfo pi)
		{
			foreach(PrintObject p in PrintObjects)
			{
				p.Print(e, pi);
			}
		}

		/// <summary>
		/// Loads from XML.
		/// </summary>
		/// <param name="fileName">Name of the file.</param>
		public void LoadFromXml(string fileName)
		{
			PrintObjects.Clear();
			XmlDocument xmldoc = new XmlDocument();
			xmldoc.XmlResolver = null;
			xmldoc.Load(fileName);

			XmlNodeList nl = xmldoc.GetElementsByTagName("DocumentTemplate");
			XmlElement e = (XmlElement)nl[0];
			nl = e.SelectNodes("*");

			foreach(XmlElement el in nl)
			{
				PrintObject p = PrintObject.CreateFromXml(xmldoc, el);
				if( p != null )
				{
					PrintObjects.Add(p);
				}
			}
		}

		/// <summary>
		/// Saves to XML.
		/// </summary>
		/// <param name="fileName">Name of the file.</param>
		public void SaveToXml(string fileName)
		{
			XmlDocument xmldoc = new XmlDocument();
			XmlNode docNode = xmldoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
			xmldoc.AppendChild(docNode);

			XmlElement rootElement = xmldoc.CreateElement("", "DocumentTemplate", "");
			foreach( PrintObject p in PrintObjects )
			{
				p.SerializeToXml(ref xmldoc, ref rootElement);
			}
			xmldoc.AppendChild(rootElement);
			xmldoc.Save(fileName);
		}

        /// <summary>
        /// Serializes the specified o.
        /// </summary>
        /// <param name="o">The o.</param>
        /// <returns></returns>
        private static StringWriter Serialize(object o)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(o.GetType());
            StringWriter stringWriter = new StringWriter();
            xmlSerializer.Serialize(stringWriter, o);
            return stringWriter;
        }
    }
}
