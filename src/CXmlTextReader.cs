using System.Xml;

namespace WELTERIX
{
	/// <summary> The XML reader that the Hangul land reads the document's HWPML with. </summary>
	public class CXmlTextReader : XmlTextReader
	{
		public CXmlTextReader(string _path) : base(_path) { }
	}
}
