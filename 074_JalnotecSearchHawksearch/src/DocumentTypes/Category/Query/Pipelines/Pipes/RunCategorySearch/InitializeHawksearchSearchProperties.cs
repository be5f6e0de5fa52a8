/*
 * A category search pipe that fills the result with what later steps need: the document type
 * HawksearchCategory, the client taken from the Hawksearch index, the query builder and the
 * category mapper. It neither reads the parameter nor runs a query; it only puts these
 * collaborators into the shared result object for other pipes to use.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    public sealed class InitializeHawksearchSearchProperties : IPipe<RunHawksearchCategorySearchParameter, RunHawksearchCategorySearchResult>
    {
        private readonly IHawksearchIndex hawksearchIndex;
        private readonly IHawksearchQueryBuilder hawksearchQueryBuilder;
        private readonly IHawksearchCategoryMapper hawksearchCategoryMapper;

        public InitializeHawksearchSearchProperties(
            IHawksearchIndex hawksearchIndex,
            IHawksearchQueryBuilder hawksearchQueryBuilder,
            IHawksearchCategoryMapper hawksearchCategoryMapper)
        {
            this.hawksearchIndex = hawksearchIndex;
            this.hawksearchQueryBuilder = hawksearchQueryBuilder;
            this.hawksearchCategoryMapper = hawksearchCategoryMapper;
        }

        /// <summary>
        /// Order is the position value the pipe assembly uses for this pipe. Any pipe that reads
        /// the fields set here must come after it.
        /// </summary>
        public int Order => 100;

        public RunHawksearchCategorySearchResult Execute(
            IUnitOfWork unitOfWork,
            RunHawksearchCategorySearchParameter parameter,
            RunHawksearchCategorySearchResult result)
        {
            // Records which document class search hits stand for, so hits can be handled as
            // HawksearchCategory.
            result.IndexType = typeof(HawksearchCategory);

            // The client is read from the index at each run, not stored in the constructor.
            result.SearchClient = hawksearchIndex.Client;
            result.SearchQueryBuilder = hawksearchQueryBuilder;
            result.SearchCategoryMapper = hawksearchCategoryMapper;

            return result;
        }
    }
}
