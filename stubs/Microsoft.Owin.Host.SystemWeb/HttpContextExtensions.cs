// Stand-in for Katana's System.Web host (assembly Microsoft.Owin.Host.SystemWeb, not served): the OWIN
// context of an ASP.NET request, over the environment that the OWIN host (stubs/Owin) keeps in the
// request's items under "owin.Environment".
using System.Collections.Generic;
using Microsoft.Owin;

namespace System.Web
{
    public static class HttpContextExtensions
    {
        public static IOwinContext GetOwinContext(this HttpContext context) => GetOwinContext(new HttpContextWrapper(context));

        public static IOwinContext GetOwinContext(this HttpContextBase context)
        {
            var environment = context.Items["owin.Environment"] as IDictionary<string, object> ?? throw new InvalidOperationException("No owin.Environment item was found in the context.");
            return new OwinContext(environment);
        }

        public static IOwinContext GetOwinContext(this HttpRequest request) => GetOwinContext(request.RequestContext.HttpContext);

        public static IOwinContext GetOwinContext(this HttpRequestBase request) => GetOwinContext(request.RequestContext.HttpContext);
    }
}
