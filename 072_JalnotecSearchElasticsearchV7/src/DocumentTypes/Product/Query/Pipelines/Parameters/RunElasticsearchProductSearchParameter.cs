/*
 * Input for the product search pipeline: site context, search parameter, autocomplete flag and
 * sort options, plus two facet limits. RunSharedProductSearch copies all six into the shared
 * search parameter, so whatever is set here reaches the shared search as is.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Parameters
{
    using System.Collections.Generic;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Plugins.Search.Dtos;

    public class RunElasticsearchProductSearchParameter : PipeParameterBase
    {
        #region Constructors and Destructors

        public RunElasticsearchProductSearchParameter(
            ISiteContext siteContext,
            ProductSearchParameter productSearchParameter,
            bool isAutocomplete, List<SortOrderDto> sortOptions)
        {
            this.SiteContext = siteContext;
            this.ProductSearchParameter = productSearchParameter;
            this.IsAutocomplete = isAutocomplete;
            this.SortOptions = sortOptions;
            // The facet limits default to 1000000 category facets and 20 price facets. The setters
            // are public, so a caller can change either one after construction and before the
            // pipeline runs.
            this.MaximumCategoryFacets = 1000000;
            this.MaximumPriceFacets = 20;
        }

        #endregion

        #region Public Properties

        public ISiteContext SiteContext { get; set; }

        public ProductSearchParameter ProductSearchParameter { get; set; }

        public bool IsAutocomplete { get; set; }

        public List<SortOrderDto> SortOptions { get; set; }

        public int MaximumCategoryFacets { get; set; }

        public int MaximumPriceFacets { get; set; }

        #endregion
    }
}
