/*
 * Raises an HttpException whose HTTP status is the given enum's numeric code.
 */
namespace Jalnotec.Admin
{
	using System.Net;
	using System.Web;

	public class HttpRequestException : HttpException
	{
		public HttpRequestException(string message, object ignored, HttpStatusCode httpStatusCode)
			: base((int)httpStatusCode, message)
		{
		}
	}
}
