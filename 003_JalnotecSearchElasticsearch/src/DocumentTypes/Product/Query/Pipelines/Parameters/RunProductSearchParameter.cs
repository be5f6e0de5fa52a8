/*
 * Carries the inputs of one product search run through the search pipeline: the site context, the
 * search request, whether it is an autocomplete search, the sort options, and two facet caps.
 */
namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters
{
    using System.Collections.Generic;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Plugins.Search.Dtos;

    public class RunProductSearchParameter : PipeParameterBase
    {
        public RunProductSearchParameter(ISiteContext siteContext, ProductSearchParameter productSearchParameter, bool isAutocomplete, List<SortOrderDto> sortOptions)
        {
            this.SiteContext = siteContext;
            this.ProductSearchParameter = productSearchParameter;
            this.IsAutocomplete = isAutocomplete;
            this.SortOptions = sortOptions;
            // Defaults cap category facets at 1,000,000 and price facets at 20. Both are settable,
            // so a caller or a pipeline step can change them after construction.
            this.MaximumCategoryFacets = 1000000;
            this.MaximumPriceFacets = 20;
        }

        public ISiteContext SiteContext { get; set; }

        public ProductSearchParameter ProductSearchParameter { get; set; }

        public bool IsAutocomplete { get; set; }

        public List<SortOrderDto> SortOptions { get; set; }

        public int MaximumCategoryFacets { get; set; }

        public int MaximumPriceFacets { get; set; }
    }
}
