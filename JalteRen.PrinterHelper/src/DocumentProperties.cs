using System.Collections.Generic;

namespace JalteRen.PrinterHelper
{
	/// <summary>
	/// Named values of a document that print objects show through their PropertyName
	/// </summary>
	public class DocumentProperties : Dictionary<string, string>
	{
	}
}
