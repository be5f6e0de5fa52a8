/*
 * Entry points for the sitemap pipe chains: building, submitting and adding URLs. Each method
 * passes its parameter and a new result object to the injected pipe assembly factory, which runs
 * the pipes and returns that same result, so a call's state lives only in its own result. The
 * class holds just the readonly factory and carries the ISingletonLifetime marker.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Sitemap;

namespace Jalnotec.Public.Integration.Plugins.Postprocessor
{
    public sealed class SitemapPipeline : ISitemapPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory _pipeAssemblyFactory;

        public SitemapPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this._pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public BuildSitemapResult BuildSitemap(BuildSitemapParameter parameter)
        {
            return this._pipeAssemblyFactory.ExecutePipeline(parameter, new BuildSitemapResult());
        }

        public SubmitSitemapResult SubmitSitemap(SubmitSitemapParameter parameter)
        {
            return this._pipeAssemblyFactory.ExecutePipeline(parameter, new SubmitSitemapResult());
        }

        public AddSitemapUrlsResult AddSiteMapUrls(AddSitemapUrlsParameter parameter)
        {
            return this._pipeAssemblyFactory.ExecutePipeline(parameter, new AddSitemapUrlsResult());
        }
    }
}
