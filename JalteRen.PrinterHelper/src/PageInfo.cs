using System.Collections.Generic;

namespace JalteRen.PrinterHelper
{
	/// <summary>
	/// Information about the page that is about to be printed
	/// </summary>
	public class PageInfo
	{
		private int pageNo;
		private Dictionary<string, string> properties;

		/// <summary>
		/// Number of the page that is about to be printed
		/// </summary>
		public int PageNumber
		{
			get { return pageNo; }
			set { pageNo = value; }
		}

		/// <summary>
		/// Additional document properties. For example, some property could be specified by user at a time of printing, which can then be set as a document property
		/// </summary>
		public Dictionary<string, string> DocumentProperties
		{
			get { return properties; }
			set { properties = value; }
		}

		/// <summary>
		/// Creates default instance of the class
		/// </summary>
		public PageInfo()
		{
			this.PageNumber = 0;
			this.DocumentProperties = new Dictionary<string, string>();
		}

		/// <summary>
		/// Creates instance of page information with specified page number
		/// </summary>
		/// <param name="pageNo">Page number to store in the PageInfo instance</param>
		public PageInfo(int pageNo) : this()
		{
			this.PageNumber = pageNo;
		}

		/// <summary>
		/// Creates instance of page information with the specified page number and document properties
		/// </summary>
		/// <param name="pageNo">Page number to store in the PageInfo instance</param>
		/// <param name="props">Document properties to store in the PageInfo instance</param>
		public PageInfo(int pageNo, Dictionary<string, string> props)
		{
			this.PageNumber = pageNo;
			this.DocumentProperties = props;
		}

	}
}
