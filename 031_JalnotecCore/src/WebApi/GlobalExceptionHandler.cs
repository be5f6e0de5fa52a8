namespace Jalnotec.Core.WebApi
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Net.Http.Formatting;
    using global::System.Web;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Dependency;

    using Microsoft.Extensions.Hosting;

    using Newtonsoft.Json;

    using global::System.Web.Http;
    using global::System.Web.Http.ExceptionHandling;
    using global::System.Web.Http.Results;

    public class GlobalExceptionHandler : ExceptionHandler, IDependency
    {
        /// <summary>
        /// Error detail goes into the body only when the host is in development.
        /// </summary>
        public override void Handle(ExceptionHandlerContext context)
        {
            var isDev = DependencyLocator.Current.GetInstance<IHostEnvironment>().IsDevelopment();

            var config = context.RequestContext.Configuration;
            // Formatters whose type names contain "odata" or "webapi" are left out when
            // negotiating the error body, unless no other can write it (an OData controller's request).
            var formatters = config.Formatters.Where(o => !o.GetType().Name.ContainsCaseInsensitive("odata")
                && !o.GetType().Name.ContainsCaseInsensitive("webapi")).ToList();
            formatters = formatters.Any(o => o.CanWriteType(typeof(HttpError))) ? formatters : config.Formatters.ToList();
            // An HttpException answers its own status and message.
            context.Result = context.Exception is HttpException httpException
                ? new NegotiatedContentResult<HttpError>((HttpStatusCode)httpException.GetHttpCode(), new HttpError(httpException.Message), config.Services.GetContentNegotiator(), context.Request, formatters)
                : (IHttpActionResult)new ExceptionResult(context.Exception, isDev, config.Services.GetContentNegotiator(), context.Request, formatters);

            base.Handle(context);
        }
    }
}
