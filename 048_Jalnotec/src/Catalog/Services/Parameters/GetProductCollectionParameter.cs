/*
 * Gathers the options for a product list or search: filters, paging, sort, which related data to
 * load, and flags that switch on special lists such as top sellers or recently viewed items. Three
 * constructors fill it from different sources. The parameterless one derives
 * IncludeAlternateInventory from the current site's fulfillment method. A second copies a web API
 * ProductCollectionParameter, and a third copies only the loading flags of another
 * GetProductsParameterBase. The two copying constructors return early on null and leave every
 * property at its default.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Data.Entities;

    public class GetProductCollectionParameter : GetProductsParameterBase
    {
        public GetProductCollectionParameter()
        {
            // Alternate inventory is included for every fulfillment method except pick-up. The
            // test compares strings with !=, which is ordinal and case-sensitive, so "PickUp"
            // gives false while "pickup" or any other value gives true.
            this.IncludeAlternateInventory = SiteContext.Current.FulfillmentMethod != FulfillmentMethod.PickUp.ToString();
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so the fulfillment-method rule is not
        /// applied here. A null model returns before any copy, which leaves
        /// IncludeAlternateInventory at the base default of true.
        /// </summary>
        public GetProductCollectionParameter(ProductCollectionParameter productCollectionParameter)
        {
            if (productCollectionParameter is null)
            {
                return;
            }

            this.Query = productCollectionParameter.Query;

            this.CategoryId = productCollectionParameter.CategoryId;
            this.BrandIds = productCollectionParameter.BrandIds;
            this.ProductLineIds = productCollectionParameter.ProductLineIds;
            this.AttributeValueIds = productCollectionParameter.AttributeValueIds;
            this.PriceFilters = productCollectionParameter.PriceFilters;
            this.MinimumPrice = productCollectionParameter.MinimumPrice;
            this.MaximumPrice = productCollectionParameter.MaximumPrice;
            this.Sort = productCollectionParameter.Sort;
            this.Page = productCollectionParameter.Page;
            this.PageSize = productCollectionParameter.PageSize;
            this.ProductIds = productCollectionParameter.ProductIds;
            this.Names = productCollectionParameter.Names;
            this.ErpNumbers = productCollectionParameter.ErpNumbers;
            this.ExtendedNames = productCollectionParameter.ExtendedNames;
            this.ReplaceProducts = productCollectionParameter.ReplaceProducts;
            this.IncludeSuggestions = productCollectionParameter.IncludeSuggestions;
            this.SearchWithin = productCollectionParameter.SearchWithin;
            this.GetAllAttributeFacets = productCollectionParameter.GetAllAttributeFacets;
            this.TopSellersCategoryIds = productCollectionParameter.TopSellersCategoryIds;
            this.TopSellersPersonaIds = productCollectionParameter.TopSellersPersonaIds;
            this.TopSellersMaxResults = productCollectionParameter.TopSellersMaxResults;
            this.ApplyPersonalization = productCollectionParameter.ApplyPersonalization;
            this.IncludeAttributes = productCollectionParameter.IncludeAttributes;
            // The model's own value replaces the base default of true.
            this.IncludeAlternateInventory = productCollectionParameter.IncludeAlternateInventory;
            this.MakeBrandUrls = productCollectionParameter.MakeBrandUrls;
            this.PreviouslyPurchasedProducts = productCollectionParameter.PreviouslyPurchasedProducts;
            this.StockedItemsOnly = productCollectionParameter.StockedItemsOnly;
            if (productCollectionParameter.PriceParameters != null)
            {
                // Each API price entry becomes a GetProductPriceParameter with a null order line,
                // and ToGuid converts its ProductId. The result is a List, so items can be added
                // later. A null PriceParameters on the model leaves this property null.
                this.PriceParameters = productCollectionParameter.PriceParameters.Select(o => new GetProductPriceParameter(o.ProductId.ToGuid(), o.UnitOfMeasure, o.QtyOrdered, null, o.Configuration)).ToList();
            }
        }

        /// <summary>
        /// Copies only the loading flags; filters, ids, Sort, Page, PageSize and
        /// IncludeSubcategories are not copied and keep their defaults.
        /// </summary>
        public GetProductCollectionParameter(GetProductsParameterBase getProductsParameter)
        {
            if (getProductsParameter is null)
            {
                return;
            }

            this.EnforceRestrictions = getProductsParameter.EnforceRestrictions;
            this.GetPrices = getProductsParameter.GetPrices;
            this.GetProductStyles = getProductsParameter.GetProductStyles;
            this.GetAttributeValues = getProductsParameter.GetAttributeValues;
            this.GetDocuments = getProductsParameter.GetDocuments;
            this.GetHtmlContent = getProductsParameter.GetHtmlContent;
            this.GetSpecifications = getProductsParameter.GetSpecifications;
            this.GetCrossSells = getProductsParameter.GetCrossSells;
            this.GetAccessories = getProductsParameter.GetAccessories;
            this.GetWarehouses = getProductsParameter.GetWarehouses;
            this.GetRelatedProducts = getProductsParameter.GetRelatedProducts;
            this.ApplyPersonalization = getProductsParameter.ApplyPersonalization;
            this.IncludeAttributes = getProductsParameter.IncludeAttributes;
            this.IncludeAlternateInventory = getProductsParameter.IncludeAlternateInventory;
            this.GetBrand = getProductsParameter.GetBrand;
            this.GetBadges = getProductsParameter.GetBadges;
        }

        /// <summary>
        /// Set false, with the reason, by the API mapper when the filters given cannot be combined.
        /// </summary>
        public bool IsValid { get; set; } = true;

        /// <summary>
        /// No constructor sets it, so it is null unless a caller fills it next to a false IsValid.
        /// </summary>
        public string ValidationMessage { get; set; }

        public Guid? CategoryId { get; set; }

        public ICollection<Guid> BrandIds { get; set; }

        public ICollection<Guid> ProductLineIds { get; set; }

        public string Query { get; set; }

        public ICollection<string> AttributeValueIds { get; set; }

        public decimal? MinimumPrice { get; set; }

        public decimal? MaximumPrice { get; set; }

        public ICollection<int> PriceFilters { get; set; }

        public ICollection<Guid> AllowedProductIds { get; set; }

        public ICollection<Guid> ProductIds { get; set; }

        public ICollection<string> Names { get; set; }

        public ICollection<string> ErpNumbers { get; set; }

        public ICollection<string> ExtendedNames { get; set; }

        public bool ReplaceProducts { get; set; }

        public ICollection<GetProductPriceParameter> PriceParameters { get; set; }

        public ICollection<GetProductAvailabilityParameter> GetProductAvailabilityParameters { get; set; }

        public bool IgnoreIsConfigured { get; set; }

        public bool IgnoreCantBuy { get; set; }

        public bool SkipLoadingConfigurations { get; set; }

        /// <summary>
        /// Nullable and set by no constructor, so it stays null rather than false until a caller
        /// chooses.
        /// </summary>
        public bool? DoFacetedSearches { get; set; }

        public bool IncludeSuggestions { get; set; }

        public string SearchWithin { get; set; }

        public bool GetAllAttributeFacets { get; set; }

        public bool GetRecentlyViewed { get; set; }

        public bool GetFrequentlyPurchased { get; set; }

        public bool GetRecentlyPurchased { get; set; }

        public bool IsConfigurationRequest { get; set; }

        public bool IsRelatedProductsRequest { get; set; }

        public bool GetOnlyFacetedSearches { get; set; }

        public bool GetTopSellers { get; set; }

        public ICollection<Guid> TopSellersCategoryIds { get; set; }

        public ICollection<Guid> TopSellersPersonaIds { get; set; }

        /// <summary>
        /// Copied only by the API-model constructor; the other two constructors leave it at 0.
        /// </summary>
        public int TopSellersMaxResults { get; set; }

        public bool ExcludeFromRecommendationsByCategory { get; set; }

        public bool GetHiddenProducts { get; set; }

        public bool ExcludeAvailability { get; set; }

        public bool ExcludeCustomProperties { get; set; }

        public string UnitOfMeasure { get; set; }

        public bool MakeBrandUrls { get; set; }
        
        public bool PreviouslyPurchasedProducts { get; set; }

        public bool StockedItemsOnly { get; set; }

        public bool GetScoreExplanation { get; set; }

        public bool GetReplacementProduct { get; set; }
        
        /// <summary>
        /// A function from one IQueryable&lt;Product&gt; to another, left null unless set; internal
        /// access limits setting and reading it to this assembly.
        /// </summary>
        internal Func<IQueryable<Product>, IQueryable<Product>> ModifyQueryDuringApplyExpands { get; set; }
    }
}
