/*
 * Fills the brand-search result with the Hawksearch product index type, the index's client and the
 * query builder. Its Order of 100 places it before the pipe at 200, which reads these three values
 * from the result and passes them on to the shared brand search.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    public sealed class InitializeHawksearchSearchProperties : IPipe<RunHawksearchBrandSearchParameter, RunHawksearchBrandSearchResult>
    {
        private readonly IHawksearchIndex hawksearchIndex;
        private readonly IHawksearchQueryBuilder hawksearchQueryBuilder;

        public InitializeHawksearchSearchProperties(
            IHawksearchIndex hawksearchIndex,
            IHawksearchQueryBuilder hawksearchQueryBuilder)
        {
            this.hawksearchIndex = hawksearchIndex;
            this.hawksearchQueryBuilder = hawksearchQueryBuilder;
        }

        public int Order => 100;

        public RunHawksearchBrandSearchResult Execute(IUnitOfWork unitOfWork, RunHawksearchBrandSearchParameter parameter, RunHawksearchBrandSearchResult result)
        {
            result.IndexType = typeof(HawksearchProduct);
            // The client is read from the index on each run rather than kept in a field, so the
            // result gets whatever the index exposes at call time.
            result.SearchClient = this.hawksearchIndex.Client;
            result.SearchQueryBuilder = this.hawksearchQueryBuilder;

            return result;
        }
    }
}
