/*
 * Carries the output of filter forming: the product filter parts that search providers read, plus
 * a search query builder, alongside the common pipe result status.
 */
namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.Shared;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    public class FormElasticsearchProductFilterResult : PipeResultBase
    {
        public FormProductFilterResult FormProductFilterResult { get; set; }

        public ISearchQueryBuilder SearchQueryBuilder { get; set; }
    }
}
