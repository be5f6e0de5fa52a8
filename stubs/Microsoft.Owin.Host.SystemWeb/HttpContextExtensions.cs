// Stand-in for Katana's System.Web host (assembly Microsoft.Owin.Host.SystemWeb, not served): the OWIN
// context of an ASP.NET request, over the environment that the OWIN host (stubs/Owin) keeps in the
// request's items under "owin.Environment"; and Web API's GetOwinContext of a request message (assembly
// System.Web.Http.Owin, whose package needs the unserved Owin too).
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

namespace System.Net.Http
{
    using System.Web;
    using Microsoft.Owin;

    public static class OwinHttpRequestMessageExtensions
    {
        /// <summary>The OWIN context of the ASP.NET request that carries this message.</summary>
        public static IOwinContext GetOwinContext(this HttpRequestMessage request)
        {
            var httpContext = request.Properties.TryGetValue("MS_HttpContext", out var value) ? value as HttpContextBase : null;
            return (httpContext ?? new HttpContextWrapper(HttpContext.Current)).GetOwinContext();
        }
    }
}
