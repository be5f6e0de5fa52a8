namespace Jalnotec.Core.WebApi
{
    using System;
    using System.Linq;
    using System.Net.Http.Formatting;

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
            // negotiating the error body.
            var formatters = config.Formatters.Where(o => !o.GetType().Name.ContainsCaseInsensitive("odata")
                && !o.GetType().Name.ContainsCaseInsensitive("webapi"));
            context.Result = new ExceptionResult(context.Exception, isDev, config.Services.GetContentNegotiator(), context.Request, formatters);

            base.Handle(context);
        }
    }
}
