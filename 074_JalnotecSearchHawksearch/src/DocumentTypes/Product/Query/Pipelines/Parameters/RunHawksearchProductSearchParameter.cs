/*
 * Input for a product search run, holding the site context, the search request, whether it is an
 * autocomplete lookup and the sort options. Two facet caps are not constructor arguments and keep
 * their defaults unless set: 1000000 for category facets and 20 for price facets.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Dtos;
using System.Collections.Generic;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Parameters
{
    public class RunHawksearchProductSearchParameter : PipeParameterBase
    {
        public RunHawksearchProductSearchParameter(ISiteContext siteContext, ProductSearchParameter productSearchParameter, bool isAutocomplete, List<SortOrderDto> sortOptions)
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

        public int MaximumCategoryFacets { get; set; } = 1000000;

        public int MaximumPriceFacets { get; set; } = 20;

    }
}
