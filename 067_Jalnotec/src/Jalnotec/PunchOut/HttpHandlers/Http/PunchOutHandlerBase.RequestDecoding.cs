/*
 * Reads the entire request body, decodes it as UTF-8, then URL-decodes the resulting text.
 */
using System.Text;
using System.Web;

namespace Jalnotec.PunchOut.HttpHandlers.Http
{
	public abstract partial class PunchOutHandlerBase
	{
		public virtual string UrlDecodeHttpRequest(HttpContext context)
		{
			return context.Server.UrlDecode(Encoding.UTF8.GetString(context.Request.BinaryRead(context.Request.TotalBytes)));
		}
	}
}
