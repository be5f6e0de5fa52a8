/*
 * Turns a product-list API request into a service parameter, and the service's result back into an
 * API model. MapParameter validates the expand, includeAttributes and filter tokens through the
 * base class, then wraps them with the current site context. MapResult builds the list model with
 * a self link, paging, products and search metadata. It then adds facets in stages, stopping early
 * when there is no search result or when facets must wait until a category is chosen.
 */
using System;
using System.Dynamic;
using System.Linq;
using System.Net.Http;
using System.Web;
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Catalog.WebApi.V2.ApiModels.Product;
using Jalnotec.Catalog.WebApi.V2.Mappers.Interfaces;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.WebApi.V2.Mappers
{
    public class GetProductCollectionMapper : GetProductMapperBase, IGetProductCollectionMapper
    {
        public GetProductCollectionMapper(IUrlHelper urlHelper, CatalogGeneralSettings catalogGeneralSettings)
            : base(urlHelper, catalogGeneralSettings)
        {
        }

        public virtual GetProductCollectionParameter MapParameter(ProductCollectionParameter apiParameter, HttpRequestMessage request)
        {
            var (expand, includeAttributes) = this.GetAndValidateExpandAndIncludeAttributeTokens(apiParameter?.Expand, apiParameter?.IncludeAttributes);

            // A null filter gives no tokens, which passes validation; otherwise the value is
            // lowercased before it is compared with the valid tokens.
            var filters = apiParameter?.Filter?.ToLower().Split(',') ?? Array.Empty<string>();
            // More than one comma-separated value is rejected with a 400 before token validation
            // runs; for example "a,b" and even "a," both split into two entries and are refused.
            if (filters.Length > 1)
            {
                throw new HttpException(400, string.Join(",", filters) + ", is invalid, only one filter value is allowed at a time");
            }

            // A single unknown filter value also ends in a 400, raised by ValidateTokens.
            this.ValidateTokens(filters, this.GetValidFilterTokens(), "filter");

            return new GetProductCollectionParameter(SiteContext.Current, apiParameter, expand, includeAttributes);
        }

        public virtual ProductCollectionModel MapResult(GetProductCollectionResult serviceResult, HttpRequestMessage request)
        {
            // Suggestions become null, not an empty array, when the service returns none or null.
            // The self Uri and the paging links are rebuilt from the current route data and query
            // string.
            var productCollectionModel = new ProductCollectionModel
            {
                Uri = this.UrlHelper.Link("ProductsV2", this.GetRouteValues(typeof(ProductCollectionParameter), null, request), request),
                Pagination = this.MakePaging("ProductsV2", typeof(ProductCollectionParameter), serviceResult.SortOrder, serviceResult.SortOptions, serviceResult, request),
                Products = serviceResult.ProductDtos.Select(o => this.CreateProductModel(o, request)).ToList(),
                DidYouMeanSuggestions = serviceResult.DidYouMeanSuggestions?.Any() == true
                    ? serviceResult.DidYouMeanSuggestions.Select(o => new SuggestionModel(o)).ToArray()
                    : null,
                OriginalQuery = serviceResult.OriginalQuery,
                CorrectedQuery = serviceResult.CorrectedQuery,
                SearchTermRedirectUrl = serviceResult.SearchTermRedirectUrl,
                ExactMatch = serviceResult.ExactMatch,
                NotAllProductsAllowed = serviceResult.NotAllProductsAllowed,
                NotAllProductsFound = serviceResult.NotAllProductsFound
            };

            // This runs after Pagination exists because it writes into that model; when the
            // service gives no page size options, PageSizeOptions is left untouched.
            if (serviceResult.PageSizeOptions != null)
            {
                productCollectionModel.Pagination.PageSizeOptions = serviceResult.PageSizeOptions.Select(x => x.PageSize).ToList();
            }

            // Without a search result, no facets and no price range are set.
            if (serviceResult.ProductSearchResult == null)
            {
                return productCollectionModel;
            }

            // Category facets are filled before the hide check, so they still appear while the
            // other facets are held back; an empty category list maps to null.
            productCollectionModel.CategoryFacets = serviceResult.ProductSearchResult.CategoryDtos.IsNullOrEmpty() ? null : serviceResult.ProductSearchResult.CategoryDtos.Select(f => new CategoryFacetModel(f)).ToArray();

            // When facets wait for a category choice, the attribute, brand, product line and price
            // range data are left out.
            if (serviceResult.HideFacetsUntilCategorySelected)
            {
                return productCollectionModel;
            }

            // A facet list that is null or empty becomes null rather than an empty array, and the
            // price range is null when the search gives none.
            productCollectionModel.AttributeTypeFacets = serviceResult.ProductSearchResult.AttributeTypeDtos.IsNullOrEmpty() ? null : serviceResult.ProductSearchResult.AttributeTypeDtos.Select(f => new AttributeTypeFacetModel(f)).ToArray();
            productCollectionModel.BrandFacets = serviceResult.ProductSearchResult.BrandDtos.IsNullOrEmpty() ? null : serviceResult.ProductSearchResult.BrandDtos.Select(f => new FacetModel(f)).ToArray();
            productCollectionModel.ProductLineFacets = serviceResult.ProductSearchResult.ProductLineDtos.IsNullOrEmpty() ? null : serviceResult.ProductSearchResult.ProductLineDtos.Select(f => new FacetModel(f)).ToArray();
            productCollectionModel.PriceRange = serviceResult.ProductSearchResult.PriceRangeDto != null ? new PriceRangeModel(serviceResult.ProductSearchResult.PriceRangeDto) : null;

            return productCollectionModel;
        }
    }
}
