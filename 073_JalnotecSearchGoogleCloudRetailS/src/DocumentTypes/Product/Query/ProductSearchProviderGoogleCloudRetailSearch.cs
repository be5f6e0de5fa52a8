/*
 * Acts as the third-party product search provider for Google Cloud Retail, turning full product
 * searches and facet searches into runs of the product search pipeline for the current site. Both
 * working entry points check the pipeline result and fall back to an empty result object when the
 * pipeline leaves its payload null, so callers never get null from them. Sort options start as the
 * default list and are passed into every product search.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query
{
    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Google Retail Search")]
    public sealed class ProductSearchProviderGoogleCloudRetailSearch : IThirdPartyProductSearchProvider
    {
        private readonly IProductSearchPipeline _productSearchPipeline;

        public ProductSearchProviderGoogleCloudRetailSearch(IProductSearchPipeline productSearchPipeline)
        {
            _productSearchPipeline = productSearchPipeline;
            // Set in the constructor so that a search run before anyone assigns SortOptions still
            // has sort options to pass along.
            SortOptions = SortOrderDto.DefaultSortOptions;
        }

        public ProductSearchResult GetSearchResults(ProductSearchParameter parameter)
        {
            // Full searches always go through the private helper with autocomplete switched off.
            return RunProductSearch(parameter, false);
        }

        public ProductSearchResult GetAutocompleteSearchResults(string searchCriteria, int maximumNumber)
        {
            throw new NotImplementedException();
        }

        public BrandSearchResult GetBrandSearchResults(string searchCriteria, int maximumNumber, bool productLinesEnabled)
        {
            throw new NotImplementedException();
        }

        public bool IsProductVisible(Guid productId, Guid? webSiteId = null)
        {
            throw new NotImplementedException();
        }

        public bool IsProductVisible(Guid productId, bool includeProductsWithoutCategory, Guid? webSiteId = null)
        {
            throw new NotImplementedException();
        }

        public List<Guid> GetVisibleProducts(List<Guid> productIds, Guid? webSiteId = null)
        {
            throw new NotImplementedException();
        }

        public List<Guid> GetVisibleProducts(List<Guid> productIds, bool includeProductsWithoutCategory, Guid? webSiteId = null)
        {
            throw new NotImplementedException();
        }

        public List<CategoryFacetDto> GetAllCategoryFacets(Guid? webSiteId = null)
        {
            throw new NotImplementedException();
        }

        public List<string> GetAllAllowedCategoryIds(Guid? webSiteId = null)
        {
            throw new NotImplementedException();
        }

        public List<string> GetAllAllowedBrandCategoryIds(Guid brandId, Guid? productLineId = null, Guid? webSiteId = null)
        {
            throw new NotImplementedException();
        }

        public List<string> GetAllCategoryIds(Guid? webSiteId = null)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Settable, so a caller can replace the default list; the current value is read on each
        /// search.
        /// </summary>
        public List<SortOrderDto> SortOptions { get; set; }

        private ProductSearchResult RunProductSearch(
            ProductSearchParameter parameter,
            bool isAutoComplete = false)
        {
            // SiteContext.Current is captured at call time, which ties the search to the site of
            // the ambient context.
            var runProductSearchResult = _productSearchPipeline.RunProductSearch(
                new RunGoogleCloudRetailProductSearchParameter(SiteContext.Current, parameter, isAutoComplete, SortOptions));

            PipelineHelper.VerifyResults(runProductSearchResult);

            // A missing product result becomes an empty ProductSearchResult instead of null.
            return runProductSearchResult.ProductSearchResult ?? new ProductSearchResult();
        }

        public ProductFacetSearchResult GetProductFacets(ProductFacetSearchParameter parameter)
        {
            // Uses the Google Cloud Retail facet parameter with the current site context, running
            // the pipeline's facet search rather than the product search.
            var runProductFacetSearchResult = _productSearchPipeline.RunProductFacetSearch(
                new RunGoogleCloudRetailSearchProductFacetSearchParameter(SiteContext.Current, parameter));

            PipelineHelper.VerifyResults(runProductFacetSearchResult);

            // As with product search, a null facet result is replaced by an empty one.
            return runProductFacetSearchResult.ProductFacetSearchResult ?? new ProductFacetSearchResult();
        }

        public void ResetAllCategoryFacetsCache(Guid? webSiteId = null)
        {
            throw new NotImplementedException();
        }
    }
}
