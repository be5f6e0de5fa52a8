/*
 * Runs each Hawksearch product query step as a pipeline through the injected assembly factory.
 * Every method pairs its typed parameter with a newly created, empty result of the matching type,
 * hands both to ExecutePipeline and returns what comes back unchanged. Apart from the factory, the
 * class keeps no state, so concurrent calls share nothing here. Result checks are left to the
 * caller; the search provider runs PipelineHelper.VerifyResults on most of these results.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines
{
    public sealed class HawksearchProductSearchPipeline : IHawksearchProductSearchPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public HawksearchProductSearchPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        /// <summary>
        /// Builds the product filter queries (website, language and combined filters) that the
        /// search provider joins with its own conditions.
        /// </summary>
        public FormHawksearchProductFilterResult FormProductFilter(FormHawksearchProductFilterParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new FormHawksearchProductFilterResult());
        }

        /// <summary>
        /// Full product search, also used for autocomplete, depending on the flag in the parameter.
        /// </summary>
        public RunHawksearchProductSearchResult RunProductSearch(RunHawksearchProductSearchParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new RunHawksearchProductSearchResult());
        }

        public RunHawksearchBrandSearchResult RunBrandSearch(RunHawksearchBrandSearchParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new RunHawksearchBrandSearchResult());
        }

        public RunHawksearchProductFacetSearchResult RunProductFacetSearch(RunHawksearchProductFacetSearchParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new RunHawksearchProductFacetSearchResult());
        }
    }
}
