/*
 * Matches a route only when the HTML redirect pipeline finds a redirect for the request's actual
 * URL. The pipeline result is checked with VerifyResults before its HtmlRedirect is inspected.
 */
namespace Jalnotec.WebFramework.Routing
{
    using System;
    using System.Web;
    using System.Web.Routing;

    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Logging;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.WebFramework.Routing.Pipelines;
    using Jalnotec.WebFramework.Routing.Pipelines.Parameters;

    public class HtmlRedirectRouteConstraint : IHtmlRedirectRouteConstraint
    {
        protected readonly IHtmlRedirectPipeline HtmlRedirectPipeline;

        public HtmlRedirectRouteConstraint(IHtmlRedirectPipeline htmlRedirectPipeline)
        {
            this.HtmlRedirectPipeline = htmlRedirectPipeline;
        }

        public virtual bool Match(HttpContextBase httpContext, Route route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection)
        {
            try
            {
                var result = this.HtmlRedirectPipeline.GetByUri(new GetByUriParameter { Uri = httpContext.Request.ActualUrl() });
                
                PipelineHelper.VerifyResults(result);

                return result.HtmlRedirect != null;
            }
            catch(Exception exc)
            {
                // Any exception, including one raised by VerifyResults, is logged and treated as
                // no match, so routing moves past this route.
                LogHelper.For(this).Error($"Failed looking up an htmlRedirect", exc);

                return false;
            }
        }
    }
}
