/*
 * Accepts a request only when its method is exactly "POST" and its body is non-empty.
 */
using System.Web;

using Jalnotec.Core.Interfaces.Dependency;
using JalnoTec.PunchOut.HttpHandlers.Interfaces;

namespace JalnoTec.PunchOut.HttpHandlers
{
	public class HttpContextPostValidator : IHttpContextValidator, IDependency
	{
		public virtual bool ContextIsValid(HttpContext httpContext)
		{
			return httpContext.Request.TotalBytes > 0 && httpContext.Request.RequestType == "POST";
		}
	}
}
