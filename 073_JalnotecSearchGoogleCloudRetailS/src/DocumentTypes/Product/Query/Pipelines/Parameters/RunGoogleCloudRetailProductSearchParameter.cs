/*
 * Carries the input for a Google Retail product search run: the site context, the search
 * parameter, whether the request is autocomplete, and the sort options, along with facet caps.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Parameters
{
    using System.Collections.Generic;
    using global::Jalnotec.Core.Context;
    using global::Jalnotec.Core.Plugins.Pipelines;
    using global::Jalnotec.Core.Plugins.Search;
    using global::Jalnotec.Core.Plugins.Search.Dtos;

    public sealed class RunGoogleCloudRetailProductSearchParameter : PipeParameterBase
    {
        public RunGoogleCloudRetailProductSearchParameter(
            ISiteContext siteContext,
            ProductSearchParameter productSearchParameter,
            bool isAutocomplete,
            List<SortOrderDto> sortOptions)
        {
            this.SiteContext = siteContext;
            this.ProductSearchParameter = productSearchParameter;
            this.IsAutocomplete = isAutocomplete;
            this.SortOptions = sortOptions;
            // The category facet cap defaults to 1000000, and the price facet cap defaults to 20.
            // Callers can override either through the setters.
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
