/*
 * Obsolete wrapper that forwards a redirect lookup by URI to the IHtmlRedirectPipeline given at
 * construction.
 */
using System;

using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.WebFramework.Routing.Pipelines;
using Jalnotec.WebFramework.Routing.Pipelines.Parameters;

namespace Jalnotec.WebFramework.Routing
{
    using Jalnotec.Core.Plugins.Pipelines;

    [Obsolete("Use IHtmlRedirectPipeline instead.")]
    public class HtmlRedirectService
    {
        protected readonly IHtmlRedirectPipeline HtmlRedirectPipeline;

        public HtmlRedirectService(IHtmlRedirectPipeline htmlRedirectPipeline)
        {
            this.HtmlRedirectPipeline = htmlRedirectPipeline;
        }

        [Obsolete("Use IHtmlRedirectPipeline.GetByUri instead.")]
        public IHtmlRedirect GetByUri(Uri uri)
        {
            // Wraps the URI in a pipeline parameter and passes the result to
            // PipelineHelper.VerifyResults before reading its HtmlRedirect.
            var parameter = new GetByUriParameter { Uri = uri };
            var result = this.HtmlRedirectPipeline.GetByUri(parameter);
            PipelineHelper.VerifyResults(result);

            return result.HtmlRedirect;
        }
    }
}
