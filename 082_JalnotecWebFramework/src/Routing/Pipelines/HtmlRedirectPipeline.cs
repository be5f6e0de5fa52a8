/*
 * Runs the HTML redirect lookup by passing the URI parameter and a new, empty GetByUriResult to
 * ExecutePipeline on the injected IPipeAssemblyFactory, and returns what that call gives back.
 */
namespace Jalnotec.WebFramework.Routing.Pipelines
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.WebFramework.Routing.Pipelines.Parameters;
    using Jalnotec.WebFramework.Routing.Pipelines.Results;

    public class HtmlRedirectPipeline : IHtmlRedirectPipeline
    {
        private IPipeAssemblyFactory pa;

        public HtmlRedirectPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            pa = pipeAssemblyFactory;
        }

        public GetByUriResult GetByUri(GetByUriParameter parameter) => pa.ExecutePipeline(parameter, new GetByUriResult());
    }
}
