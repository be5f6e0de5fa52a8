/*
 * Holds the cXML DTD reference that serves as the version identifier.
 */
namespace Jalnotec.PunchOut.HttpHandlers
{
	public static class PunchOutConstants
	{
		public static string CxmlVersion
		{
			get { return "http://xml.cxml.org/schemas/cXML/1.2.014/cXML.dtd"; }
		}
	}
}
