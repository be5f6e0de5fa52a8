/*
 * First Hawksearch content pipe. It fills the shared result with the index type, client, query
 * builder and mapper. The later RunSharedContentSearch pipe reads these to build its shared search
 * parameter.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content.Query.Pipelines.Results;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content.Query.Pipelines.Pipes.RunCategorySearch
{
    public sealed class InitializeHawksearchSearchProperties : IPipe<RunHawksearchContentSearchParameter, RunHawksearchContentSearchResult>
    {
        private readonly IHawksearchIndex hawksearchIndex;
        private readonly IHawksearchQueryBuilder hawksearchQueryBuilder;
        private readonly IHawksearchContentMapper hawksearchContentMapper;

        public InitializeHawksearchSearchProperties(
            IHawksearchIndex hawksearchIndex, 
            IHawksearchQueryBuilder hawksearchQueryBuilder, 
            IHawksearchContentMapper hawksearchContentMapper)
        {
            this.hawksearchIndex = hawksearchIndex;
            this.hawksearchQueryBuilder = hawksearchQueryBuilder;
            this.hawksearchContentMapper = hawksearchContentMapper;
        }

        /// <summary>
        /// 100 sits below RunSharedContentSearch's 200. That pipe reads the four properties set
        /// here, so this pipe must come first, or it passes nulls on.
        /// </summary>
        public int Order => 100;

        public RunHawksearchContentSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunHawksearchContentSearchParameter parameter,
            RunHawksearchContentSearchResult result)
        {
            // Only the result is written. The query and page size are left for later pipes, and
            // the unit of work is not used.
            result.IndexType = typeof(HawksearchContent);
            result.SearchClient = hawksearchIndex.Client;
            result.SearchQueryBuilder = hawksearchQueryBuilder;
            result.SearchContentMapper = hawksearchContentMapper;

            return result;
        }
    }
}
