/*
 * Holds the product-filter pipeline's output: the shared filter result whose query parts callers
 * combine, plus a search query builder.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Results
{
    public class FormHawksearchProductFilterResult : PipeResultBase
    {
        public FormProductFilterResult FormProductFilterResult { get; set; }

        public ISearchQueryBuilder SearchQueryBuilder { get; set; }
    }
}
