/*
 * Holds the inputs of the Elasticsearch product search. RunSharedProductSearch forwards every
 * property to the shared product search parameter: first the constructor values, then the two
 * facet limits.
 */
using System.Collections.Generic;
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Dtos;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Parameters
{
    public class RunElasticsearchProductSearchParameter : PipeParameterBase
    {
        public RunElasticsearchProductSearchParameter(
            ISiteContext siteContext,
            ProductSearchParameter productSearchParameter,
            bool isAutocomplete,
            List<SortOrderDto> sortOptions)
        {
            this.SiteContext = siteContext;
            this.ProductSearchParameter = productSearchParameter;
            this.IsAutocomplete = isAutocomplete;
            this.SortOptions = sortOptions;
        }

        public ISiteContext SiteContext { get; set; }

        public ProductSearchParameter ProductSearchParameter { get; set; }

        public bool IsAutocomplete { get; set; }

        public List<SortOrderDto> SortOptions { get; set; }

        /// <summary>
        /// The two facet limits are not constructor arguments. They keep these defaults, 1,000,000
        /// category facets and 20 price facets, unless a caller sets them after construction.
        /// </summary>
        public int MaximumCategoryFacets { get; set; } = 1000000;

        public int MaximumPriceFacets { get; set; } = 20;
    }
}
