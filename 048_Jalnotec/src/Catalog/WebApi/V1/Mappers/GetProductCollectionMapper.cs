/*
 * Turns a product-list request into the service parameter, and turns the service's product-list
 * result back into the API model. MapParameter starts from the API parameter and lets the base
 * class set the shared flags from the "expand" query value. It then adds collection-only flags
 * from the same tokens and checks the "filter" query value. MapResult hides disallowed prices and
 * converts media paths to CDN links on every returned product before copying the products, facet
 * lists and search details into the model. MakePaging builds the pagination block, with links to
 * the pages on either side.
 */
using System;
using System.Linq;
using System.Net.Http;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class GetProductCollectionMapper : GetProductMapperBase, IGetProductCollectionMapper
    {
        #region Constructors
        
        /// <param name="objectToObjectMapper">Object mapping framework to map data when known structure is not demanded.</param>
        public GetProductCollectionMapper(IUrlHelper urlHelper, IObjectToObjectMapper objectToObjectMapper)
            : base(urlHelper, objectToObjectMapper)
        {
        }

        #endregion

        #region Public methods
        
        /// <summary>
        /// Maps api <see cref="ProductCollectionParameter" /> model to service <see cref="GetProductCollectionParameter" /> model 
        /// </summary>
        public virtual GetProductCollectionParameter MapParameter(ProductCollectionParameter apiParameter, HttpRequestMessage request)
        {
            var getProductCollectionParameter = new GetProductCollectionParameter(apiParameter);
            if (apiParameter != null)
            {
                // A missing page number means the first page; this default is only applied when an
                // API parameter was given.
                getProductCollectionParameter.Page = apiParameter.Page ?? 1;
            }

            // Must run before the flags below. It sets the shared expand flags on the parameter
            // and returns the lower-cased, comma-split tokens. With no "expand" value it returns
            // an empty array, so every flag below becomes false.
            var expand = MapExpandParameters(getProductCollectionParameter, request);
            getProductCollectionParameter.GetOnlyFacetedSearches = expand.Contains("onlyfacets");
            // "onlyfacets" turns on faceted search as well: expand=onlyfacets sets both
            // GetOnlyFacetedSearches and DoFacetedSearches, while expand=facets sets only
            // DoFacetedSearches.
            getProductCollectionParameter.DoFacetedSearches = expand.Contains("facets") || expand.Contains("onlyfacets");
            getProductCollectionParameter.GetRecentlyViewed = expand.Contains("recentlyviewed");         
            getProductCollectionParameter.GetFrequentlyPurchased = expand.Contains("frequentlypurchased");
            getProductCollectionParameter.GetRecentlyPurchased = expand.Contains("recentlypurchased");
            getProductCollectionParameter.GetScoreExplanation = expand.Contains("scoreexplanation");
            
            // The filter is read from the raw query string, not from apiParameter; when it is
            // blank, GetTopSellers and the validity fields keep whatever the parameter already
            // holds.
            var filter = request.GetQueryString("filter");
            if (!filter.IsBlank())
            {
                var filterValues = filter.ToLower().Split(',');
                getProductCollectionParameter.GetTopSellers = filterValues.Contains("topsellers");
                // TopSellers must be the only filter. Tokens are lower-cased, so "TopSellers"
                // alone passes, while "topsellers,instock" marks the parameter invalid with a
                // message instead of throwing. A repeated "topsellers,topsellers" passes because
                // Any only looks for other tokens.
                if (getProductCollectionParameter.GetTopSellers && filterValues.Any(o => o != "topsellers"))
                {
                    getProductCollectionParameter.IsValid = false;
                    getProductCollectionParameter.ValidationMessage =
                        "You can't use other filters together with TopSellers filter";
                }
            }
            
            return getProductCollectionParameter;
        }

        /// <summary>
        /// Maps service <see cref="GetProductCollectionResult" /> model to api <see cref="ProductCollectionModel" /> model 
        /// </summary>
        public virtual ProductCollectionModel MapResult(GetProductCollectionResult getProductCollectionResult, HttpRequestMessage request)
        {
            // Products are changed in place before they go into the model, so the model lists the
            // same objects with hidden prices zeroed and paths converted.
            if (getProductCollectionResult.ProductDtos != null)
            {
                foreach (var productDto in getProductCollectionResult.ProductDtos)
                {
                    // Passing true also clears prices on each product's cross-sells.
                    ClearPricesIfNotAllowed(productDto, true);
                    ConvertAllProductPathesToCdn(productDto);
                }
            }

            // Each list is copied with ToList, and a null list stays null in the model instead of
            // becoming empty; Uri is the ProductsV1 route with no route values.
            var apiModel = new ProductCollectionModel
            {
                Uri = UrlHelper.Link("ProductsV1", null, request),
                Pagination = MakePaging(request, getProductCollectionResult),
                Products = getProductCollectionResult.ProductDtos?.ToList(),
                CategoryFacets = getProductCollectionResult.CategoryDtos?.ToList(),
                AttributeTypeFacets = getProductCollectionResult.AttributeTypeDtos?.ToList(),
                BrandFacets = getProductCollectionResult.BrandDtos?.ToList(),
                ProductLineFacets = getProductCollectionResult.ProductLineDtos?.ToList(),
                PriceRange = getProductCollectionResult.PriceRangeDto,
                ExactMatch = getProductCollectionResult.ExactMatch,
                NotAllProductsAllowed = getProductCollectionResult.NotAllProductsAllowed,
                NotAllProductsFound = getProductCollectionResult.NotAllProductsFound,
                DidYouMeanSuggestions = getProductCollectionResult.DidYouMeanSuggestions,
                OriginalQuery = getProductCollectionResult.OriginalQuery,
                CorrectedQuery = getProductCollectionResult.CorrectedQuery,
                SearchTermRedirectUrl = getProductCollectionResult.SearchTermRedirectUrl
            };

            return apiModel;
        }

        /// <summary>
        /// Creates an <see cref="PaginationModel" /> instance from the <see cref="GetProductCollectionResult" />
        /// </summary>
        public virtual PaginationModel MakePaging(HttpRequestMessage httpRequestMessage,
            GetProductCollectionResult getProductCollectionResult)
        {
            var paginationModel = new PaginationModel(getProductCollectionResult);
            if (getProductCollectionResult.PageSizeOptions != null)
            {
                // Only the numeric size of each page-size option is exposed; the list is left
                // unset when the result offers none.
                paginationModel.PageSizeOptions =
                    getProductCollectionResult.PageSizeOptions.Select(o => o.PageSize).ToList();
            }

            // A next link exists only when a later page exists: page 3 of 5 links to page 4, while
            // page 5 of 5 or a single page gets none.
            if (paginationModel.NumberOfPages > 1 && paginationModel.Page < paginationModel.NumberOfPages)
            {
                // Repeats the request's query, pageSize, categoryId, sort and expand values so the
                // next page keeps the same search; pageSize here is the raw query value.
                paginationModel.NextPageUri =
                    UrlHelper.Link(
                        "ProductsV1",
                        new
                        {
                            page = paginationModel.Page + 1,
                            query = httpRequestMessage.GetQueryString("query"),
                            pageSize = httpRequestMessage.GetQueryString("pageSize"),
                            categoryId = httpRequestMessage.GetQueryString("categoryId"),
                            sort = httpRequestMessage.GetQueryString("sort"),
                            expand = httpRequestMessage.GetQueryString("expand")
                        },
                        httpRequestMessage);
            }

            if (paginationModel.Page > 1)
            {
                // Unlike the next link, pageSize comes from the model, so page 2 with PageSize 24
                // links to page 1 with pageSize 24 even when the request gave none.
                paginationModel.PrevPageUri =
                    UrlHelper.Link(
                        "ProductsV1",
                        new
                        {
                            page = paginationModel.Page - 1,
                            query = httpRequestMessage.GetQueryString("query"),
                            pageSize = paginationModel.PageSize,
                            categoryId = httpRequestMessage.GetQueryString("categoryId"),
                            sort = httpRequestMessage.GetQueryString("sort"),
                            expand = httpRequestMessage.GetQueryString("expand")
                        },
                        httpRequestMessage);
            }

            // Sort options and the current SortType are only set when the result offers sort
            // options.
            if (getProductCollectionResult.SortOptions != null)
            {
                paginationModel.SortOptions = getProductCollectionResult.SortOptions.Select(
                    o => new SortOptionModel()
                    {
                        DisplayName = o.DisplayName,
                        SortType = o.SortType
                    }).ToList();
                paginationModel.SortType = getProductCollectionResult.SortOrder;
            }

            return paginationModel;
        }

        #endregion
    }
}
