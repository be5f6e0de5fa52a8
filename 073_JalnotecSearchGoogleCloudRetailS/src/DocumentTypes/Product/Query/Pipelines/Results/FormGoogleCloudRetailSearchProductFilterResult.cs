/*
 * Carries a shared filter result and a query builder between the pipes of the product-filter
 * pipeline, which FormProductFilter starts with an empty instance.
 */
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;

    public class FormGoogleCloudRetailSearchProductFilterResult : PipeResultBase
    {
        public FormProductFilterResult FormProductFilterResult { get; set; }

        public ISearchQueryBuilder SearchQueryBuilder { get; set; }
    }
}
