/*
 * Carries the product filter pipeline's state between pipes: the query builder set by the first
 * pipe and the shared filter result stored by the second. Both stay null until those pipes run.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.Shared;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    public class FormElasticsearchProductFilterResult : PipeResultBase
    {
        #region Public Properties

        public FormProductFilterResult FormProductFilterResult { get; set; }

        public ISearchQueryBuilder SearchQueryBuilder { get; set; }

        #endregion
    }
}
