/*
 * Treats a request as valid only when it is a POST carrying a non-empty body.
 */
using System.Web;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.PunchOut.HttpHandlers
{
	public class HttpContextPostValidator : IHttpContextValidator, IDependency
	{
	    public virtual bool ContextIsValid(HttpContext httpContext)
		{
            // TotalBytes counts the request body, so an empty POST fails.
            return  httpContext.Request.TotalBytes > 0 && httpContext.Request.RequestType == "POST";
		}
	}
}
