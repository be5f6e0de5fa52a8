/*
 * Gathers what a product list request needs into one object: search text and filters, paging,
 * which special list to fetch, and a GetProductDataParameter built from the site, bill-to and
 * ship-to ids and the tokens. Three public constructors cover a full API request, a single product
 * request and a plain list of ids, and each of them first runs the protected constructor, which
 * rejects a null site context. Only the API constructor copies the filters and reads the Filter
 * string, which turns on at most one of the Get... list flags.
 */
namespace Jalnotec.Catalog.Services.V2.Parameters
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Catalog.Services.Pipelines.Results;
    using Jalnotec.Catalog.WebApi.V2.ApiModels.Product;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Repositories.Parameters;

    public class GetProductCollectionParameter : PagingParameterBase
    {
        /// <summary>
        /// Starts true, and none of the constructors here change it.
        /// </summary>
        public bool EnforceRestrictions { get; set; } = true;

        /// <summary>
        /// Starts as an empty instance rather than null, so its members can be set without a null
        /// check.
        /// </summary>
        public ProductSearchParameter ProductSearchParameter { get; set; } = new ProductSearchParameter();

        protected GetProductCollectionParameter(ISiteContext siteContext)
        {
            // Runs before each public constructor body, so the site context is checked before
            // those bodies read WebsiteDto and LanguageDto from it.
            this.SiteContext = siteContext ?? throw new ArgumentNullException(nameof(siteContext));
        }

        public GetProductCollectionParameter(ISiteContext siteContext, ProductCollectionParameter productCollectionParameter, ICollection<string> expandTokens, ICollection<string> includeAttributeTokens)
            : this(siteContext)
        {
            // Built before the null check below, so even a request without a model gets data
            // settings, with a null category and personalization off; BillTo and ShipTo ids are
            // null when those are absent.
            this.GetProductDataParameter = new GetProductDataParameter(siteContext.WebsiteDto.Id, siteContext.LanguageDto.Id, siteContext.BillTo?.Id, siteContext.ShipTo?.Id, productCollectionParameter?.CategoryId, productCollectionParameter?.ApplyPersonalization ?? false, expandTokens, includeAttributeTokens);
            // Without a model, the filters, list flags and paging keep their defaults and Page is
            // not set here.
            if (productCollectionParameter == null)
            {
                return;
            }

            this.Search = productCollectionParameter.Search;
            this.SearchWithin = productCollectionParameter.SearchWithin;
            this.ProductIds = productCollectionParameter.ProductIds;
            this.ProductNames = productCollectionParameter.Names;
            this.ProductErpNumbers = productCollectionParameter.ProductNumbers;
            this.ProductExtendedNames = productCollectionParameter.ExtendedNames;
            this.CategoryId = productCollectionParameter.CategoryId;
            this.IncludeProductsInSubCategories = productCollectionParameter.IncludeProductsInSubCategories;
            this.BrandIds = productCollectionParameter.BrandIds;
            this.ProductLineIds = productCollectionParameter.ProductLineIds;
            this.AttributeValueIds = productCollectionParameter.AttributeValueIds;
            this.PriceFilters = productCollectionParameter.PriceFilters;
            this.MinimumPrice = productCollectionParameter.MinimumPrice;
            this.MaximumPrice = productCollectionParameter.MaximumPrice;
            this.IncludeSuggestions = productCollectionParameter.IncludeSuggestions;
            this.ApplyPersonalization = productCollectionParameter.ApplyPersonalization;
            this.TopSellersCategoryIds = productCollectionParameter.TopSellersCategoryIds;
            this.TopSellersPersonaIds = productCollectionParameter.TopSellersPersonaIds;
            this.CartId = productCollectionParameter.CartId.ToCurrentOrGuid();
            this.Sort = productCollectionParameter.Sort;
            // A missing page becomes 1, while a missing PageSize stays null.
            this.Page = productCollectionParameter.Page ?? 1;
            this.PageSize = productCollectionParameter.PageSize;
            this.StockedItemsOnly = productCollectionParameter.StockedItemsOnly;
            // Score explanation is not a field of the model but is turned on by the expand token
            // scoreexplanation; a null token collection gives false.
            this.GetScoreExplanation = expandTokens?.Contains("scoreexplanation") ?? false;
            this.PreviouslyPurchasedProducts = productCollectionParameter.PreviouslyPurchasedProducts;
            this.Relevancy = productCollectionParameter.Relevancy;
            // A blank Filter means no special list, so construction ends with all six list flags
            // false.
            if (productCollectionParameter.Filter.IsBlank())
            {
                return;
            }

            // Filter is lowered first, so matching ignores case: TopSellers becomes topsellers and
            // sets GetTopSellers. A value matching no case leaves every flag false, and one
            // request can set only one flag.
            switch (productCollectionParameter.Filter.ToLowerInvariant())
            {
                case "frequentlypurchased":
                    this.GetFrequentlyPurchased = true;
                    break;
                case "recentlypurchased":
                    this.GetRecentlyPurchased = true;
                    break;
                case "alsopurchased":
                    this.GetAlsoPurchased = true;
                    break;
                case "recentlyviewed":
                    this.GetRecentlyViewed = true;
                    break;
                case "topsellers":
                    this.GetTopSellers = true;
                    break;
                case "sitecrosssells":
                    this.GetSiteCrossSells = true;
                    break;
            }
        }

        /// <summary>
        /// Turns a single product request into a one-item collection request; search filters, list
        /// flags and paging are left unset.
        /// </summary>
        public GetProductCollectionParameter(GetProductParameter getProductParameter)
            : this(getProductParameter.SiteContext)
        {
            this.ProductIds = new List<Guid> { getProductParameter.ProductId };
            this.GetProductDataParameter = new GetProductDataParameter(getProductParameter.SiteContext.WebsiteDto.Id, getProductParameter.SiteContext.LanguageDto.Id, getProductParameter.SiteContext.BillTo?.Id, getProductParameter.SiteContext.ShipTo?.Id, getProductParameter.CategoryId, getProductParameter.ApplyPersonalization, getProductParameter.ExpandTokens, getProductParameter.IncludeAttributeTokens);
        }

        /// <summary>
        /// Builds a plain lookup by ids with an optional page size, passing no category and
        /// personalization off to the data parameter.
        /// </summary>
        public GetProductCollectionParameter(ISiteContext siteContext, IList<Guid> productIds, int? pageSize, ICollection<string> expandTokens, ICollection<string> includeAttributeTokens)
            : this(siteContext)
        {
            this.ProductIds = productIds;
            this.PageSize = pageSize;
            this.GetProductDataParameter = new GetProductDataParameter(siteContext.WebsiteDto.Id, siteContext.LanguageDto.Id, siteContext.BillTo?.Id, siteContext.ShipTo?.Id, null, false, expandTokens, includeAttributeTokens);
        }

        public ISiteContext SiteContext { get; set; }

        public string Search { get; set; }

        public string SearchWithin { get; set; }

        public IList<Guid> ProductIds { get; set; }

        public IList<string> ProductNames { get; set; }

        public IList<string> ProductErpNumbers { get; set; }

        public IList<string> ProductExtendedNames { get; set; }

        public Guid? CategoryId { get; set; }

        public bool IncludeProductsInSubCategories { get; set; }

        public ICollection<Guid> BrandIds { get; set; }

        public ICollection<Guid> ProductLineIds { get; set; }

        public ICollection<string> AttributeValueIds { get; set; }

        public ICollection<int> PriceFilters { get; set; }

        public decimal? MinimumPrice { get; set; }

        public decimal? MaximumPrice { get; set; }

        public bool IncludeSuggestions { get; set; }

        /// <summary>
        /// Set by every public constructor; the protected one alone leaves it null.
        /// </summary>
        public GetProductDataParameter GetProductDataParameter { get; set; }

        /// <summary>
        /// No constructor sets this, so it stays false unless a caller sets it.
        /// </summary>
        public bool GetHiddenProducts { get; set; }

        /// <summary>
        /// This flag and the five below are filled only from the Filter switch in the API
        /// constructor.
        /// </summary>
        public bool GetFrequentlyPurchased { get; set; }

        public bool GetRecentlyPurchased { get; set; }

        public bool GetAlsoPurchased { get; set; }

        public bool GetRecentlyViewed { get; set; }

        public bool GetTopSellers { get; set; }

        public bool GetSiteCrossSells { get; set; }

        public ICollection<Guid> TopSellersCategoryIds { get; set; }

        public ICollection<Guid> TopSellersPersonaIds { get; set; }

        public Guid? CartId { get; set; }

        public bool ApplyPersonalization { get; set; }

        public bool PreviouslyPurchasedProducts { get; set; }

        public bool StockedItemsOnly { get; set; }

        public bool GetScoreExplanation { get; set; }

        public bool Relevancy { get; set; }
    }
}
