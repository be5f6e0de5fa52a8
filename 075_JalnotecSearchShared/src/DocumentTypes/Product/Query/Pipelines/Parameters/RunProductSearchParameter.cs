/*
 * Carries the inputs for one product search run through a pipeline: the site context, the caller's
 * search parameter, sort and facet limits, index and matching switches, and the services handed
 * over with them. The constructor stores each argument in a public read-write property, so any
 * holder of the object can later read or replace a value.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Dtos;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters
{
    public class RunProductSearchParameter : PipeParameterBase
    {
        /// <summary>
        /// Nothing is validated. Null references, an empty sort list and zero or negative facet
        /// limits are stored exactly as given.
        /// </summary>
        public RunProductSearchParameter(
            ISiteContext siteContext,
            ProductSearchParameter productSearchParameter,
            bool isAutocomplete,
            List<SortOrderDto> sortOptions,
            int maximumCategoryFacets,
            int maximumPriceFacets,
            Type indexType,
            bool enableNgram,
            bool enableProductNumberTiebreaker,
            ISearchClient searchClient,
            ISearchQueryBuilder searchQueryBuilder,
            ISearchProductMapper searchProductMapper,
            IProductSearchFacetProcessor productSearchFacetProcessor)
        {
            SiteContext = siteContext;
            ProductSearchParameter = productSearchParameter;
            IsAutocomplete = isAutocomplete;
            SortOptions = sortOptions;
            MaximumCategoryFacets = maximumCategoryFacets;
            MaximumPriceFacets = maximumPriceFacets;
            IndexType = indexType;
            EnableNgram = enableNgram;
            EnableProductNumberTiebreaker = enableProductNumberTiebreaker;
            SearchClient = searchClient;
            SearchQueryBuilder = searchQueryBuilder;
            SearchProductMapper = searchProductMapper;
            ProductSearchFacetProcessor = productSearchFacetProcessor;
        }

        public ISiteContext SiteContext { get; set; }
        public ProductSearchParameter ProductSearchParameter { get; set; }
        public bool IsAutocomplete { get; set; }
        /// <summary>
        /// The caller's list is stored by reference, not copied, so changes the caller makes to
        /// that list later show through this property.
        /// </summary>
        public List<SortOrderDto> SortOptions { get; set; }
        public int MaximumCategoryFacets { get; set; }
        public int MaximumPriceFacets { get; set; }
        public Type IndexType { get; set; }
        public bool EnableNgram { get; set; }
        public bool EnableProductNumberTiebreaker { get; set; }
        /// <summary>
        /// This class never calls the four services; it only carries them.
        /// </summary>
        public ISearchClient SearchClient { get; set; }
        public ISearchQueryBuilder SearchQueryBuilder { get; set; }
        public ISearchProductMapper SearchProductMapper { get; set; }
        public IProductSearchFacetProcessor ProductSearchFacetProcessor { get; set; }
    }
}
