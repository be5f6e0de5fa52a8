/*
 * Returns the HTTP context that HttpContextProvider.Current holds at each read.
 */
namespace Jalnotec.Common.HttpUtilities
{
	using System.Web;

	public class HttpContextAccessor : IHttpContextAccessor
	{
		public HttpContextBase HttpContext => HttpContextProvider.Current.HttpContext;
	}
}
