/*
 * Exposes a fixed cXML DTD location as the version string.
 */
namespace JalnoTec.PunchOut.HttpHandlers
{
	public static class PunchOutConstants
	{
		public static string CxmlVersion => "http://xml.cxml.org/schemas/cXML/1.2.014/cXML.dtd";
	}
}
