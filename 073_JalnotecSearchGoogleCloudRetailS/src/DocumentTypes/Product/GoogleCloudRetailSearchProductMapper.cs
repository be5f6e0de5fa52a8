/*
 * Translates between the shared search model and the Google Cloud Retail search API for products.
 * ToRetailSearchProductRequest turns paging, sort, keyword, filters and aggregations into a retail
 * SearchRequest, taking its facet specs from GetFacets, which builds on GetFacetFields.
 * ToSharedSearchResponse goes the other way: it loads catalog data for the returned ids through
 * the product search provider, converts each result with ConvertToGoogleRetailSearchProduct, and
 * copies facets and any corrected query into aggregations and suggestions. The cookie manager
 * supplies the visitor id for outgoing requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Google.Cloud.Retail.V2;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Search.GoogleCloudRetailSearch;
using Jalnotec.Search.GoogleCloudRetailSearch.Client.Models;
using Jalnotec.Search.GoogleCloudRetailSearch.Extensions;
using Jalnotec.Search.GoogleCloudRetailSearch.Models;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.Model;
using Jalnotec.Search.Shared.Model.Aggregation;
using Jalnotec.Search.Hawksearch;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product
{
    public class GoogleCloudRetailSearchProductMapper : IGoogleCloudRetailSearchProductMapper, IDependency
    {
        #region Constructors

        public GoogleCloudRetailSearchProductMapper(IProductSearchProvider searchProvider, ICookieManager cookieManager)
        {
            this.productSearchProvider = searchProvider;
            this.cookieManager = cookieManager;
        }

        #endregion

        #region Interface Implementation

        public RetailSearchProductRequest ToRetailSearchProductRequest<T>(ISearchRequest<T> searchRequest) where T : ISearchObject
        {
            // Zero or negative pages count as page 1, so the offset is never negative for a
            // non-negative size; page 3 with size 20 gives (3 - 1) * 20 = 40.
            var startingItemIndex = ((searchRequest.Page > 0 ? searchRequest.Page : 1) - 1) * searchRequest.Size;
            var facets = this.GetFacets(searchRequest);
            // Joins sort fields with commas and appends " desc" to every field that is not
            // ascending, so price ascending then name descending gives "price,name desc". A null
            // Sort leaves null, which later becomes an empty OrderBy.
            var sort = searchRequest.Sort?.Aggregate(string.Empty, (current, next) => $"{(current != string.Empty ? $"{current}," : current)}{next.Field}{(next.Order == SortOrder.Ascending ? string.Empty : " desc")}");
            var keyword = searchRequest.Query?.Keyword;
            var filter = string.Empty;
            // A function score query takes both its filter and its keyword from the inner
            // FunctionQuery, replacing the outer keyword read above even when the inner one is
            // null.
            if (searchRequest.Query is GoogleCloudRetailSearchFunctionScoreQuery grsFunctionScoreQuery)
            {
                filter = grsFunctionScoreQuery.FunctionQuery?.Query;
                keyword = grsFunctionScoreQuery.FunctionQuery?.Queries?.FirstOrDefault()?.Keyword;
            }
            else if (searchRequest.Query != null)
            {
                filter = searchRequest.Query.Query;
                // When a plain query carries a function score query, that inner query's filter
                // text replaces the plain one.
                if (searchRequest.Query.FunctionScore?.Query != null)
                {
                    filter = searchRequest.Query.FunctionScore?.Query.Query;
                }
            }
            
            // The post filter is combined with the main filter in parentheses, so "A" and post
            // filter "B" become "(A AND B)"; with a blank main filter the post filter is used
            // alone.
            if (searchRequest.PostFilter != null)
            {
                if (!filter.IsBlank())
                {
                    filter = "(" + filter + " AND " + searchRequest.PostFilter.Query + ")";
                }
                else
                {
                    filter = searchRequest.PostFilter.Query;
                }
            }

            var pageCategories = new List<string>();
            // A null filter makes the comparison false, so no page category is added. Only the
            // first categories: ANY("...") clause is read; categories: ANY("Tools") adds "Tools".
            if (filter?.IndexOf("categories:") >= 0)
            {
                var regex = new Regex("categories: ANY\\(\"(?<category>[^\"]+)\"\\)");
                var match = regex.Match(filter);
                var category = match.Groups["category"].Value;
                pageCategories.Add(category);
            }

            // Auto query expansion with unexpanded results pinned first; it is attached to the
            // request only when the caller asks for query expansion.
            var queryExpansionSpec = new SearchRequest.Types.QueryExpansionSpec
            {
                Condition = SearchRequest.Types.QueryExpansionSpec.Types.Condition.Auto,
                PinUnexpandedResults = true
            };

            // Suggestion-only mode leaves the results as they are and returns the corrected query,
            // which ToSharedSearchResponse turns into a suggestion.
            var spellCorrectionSpec = new SearchRequest.Types.SpellCorrectionSpec
            {
                Mode = SearchRequest.Types.SpellCorrectionSpec.Types.Mode.SuggestionOnly
            };

            // Paging uses Offset, so PageToken stays empty. A request with size 0 and no keyword
            // asks for facet counts only.
            var searchProductRequest = new SearchRequest
            {
                // Each visitor's cache id cookie, which the site's controllers give every caller;
                // a request without one (no web request) gets an id of its own.
                VisitorId = this.cookieManager.Get(Jalnotec.Core.WebApi.Constants.CacheCookieName) ?? Guid.NewGuid().ToString(),
                Query = keyword ?? string.Empty,
                Filter = filter ?? string.Empty,
                PageSize = searchRequest.Size,
                PageToken = string.Empty,
                Offset = startingItemIndex,
                FacetSpecs = { facets },
                OrderBy = sort ?? string.Empty,
                PageCategories = { pageCategories },
                SearchMode = searchRequest.Size == 0 && string.IsNullOrEmpty(keyword)
                    ? SearchRequest.Types.SearchMode.FacetedSearchOnly
                    : SearchRequest.Types.SearchMode.Unspecified,
                QueryExpansionSpec = searchRequest.QueryExpansion ? queryExpansionSpec : null,
                SpellCorrectionSpec = spellCorrectionSpec
            };

            // Language, website and project values are fixed literals here and do not depend on
            // the incoming request.
            var retailSearchProductRequest = new RetailSearchProductRequest
                {
                    Language = "en-us",
                    Website = "Website",
                    OptiProjectId = "OptiProjectId",
                    SearchRequest = searchProductRequest
                };

            return retailSearchProductRequest;
        }

        /// <summary>
        /// The product lookup below must succeed before any hit is built, so a failure there fails
        /// the whole conversion.
        /// </summary>
        public ISearchResponse<T> ToSharedSearchResponse<T>(ISearchRequest<T> searchRequest, ProductSearchResponse response) where T : class, ISearchObject
        {
            var hits = new List<ISearchHit<T>>();
            var documents = new List<T>();
            var productsData = new List<ProductSearchResultDto>();
            // The provider is called only when there are results. Each result id must start with a
            // 36-character GUID, or Guid.Parse throws; page 1 with a page size equal to the result
            // count lets every id fit in one page.
            if (response.SearchResponse.Results.Length != 0)
            {
                var productSearchResults = this.productSearchProvider.GetSearchResults(new ProductSearchParameter
                {
                    Page = 1, PageSize = response.SearchResponse.Results.Length,
                    Relevancy = false, DoFacetedSearches = false, IncludeProductsWithoutCategory = true,
                    ProductIds = response.SearchResponse.Results.Select(o => Guid.Parse(o.Id.Substring(0, 36))).ToList()
                });
                productsData = productSearchResults.Products;
            }
            
            // Hits keep the order Google returned and all get score 0; the as T cast yields null
            // when T is not compatible with GoogleCloudRetailSearchProduct.
            foreach (var product in response.SearchResponse.Results)
            {
                var grs = ConvertToGoogleRetailSearchProduct(product, productsData);
                hits.Add(new SearchHit<T> {Score = 0, Source = grs as T});
                documents.Add(grs as T);
            }

            // Facet names are matched case-insensitively, so "Brand" and "brand" address the same
            // aggregation.
            var aggregations = new AggregationContainer<T>(StringComparer.OrdinalIgnoreCase);

            // Facets without a key or without values are skipped; the rest are renamed through
            // CommerceFacetName, and each value becomes an item with its count as DocCount.
            foreach (var facet in response.SearchResponse.Facets)
            {
                if (facet?.Key == null || facet.Values == null)
                {
                    continue;
                }

                aggregations[facet.Key.CommerceFacetName()] = new AggregationContainer<T>
                {
                    Items = facet.Values.Select(a => new SearchAggregateItem<T> {Key = a.Value, DocCount = a.Count})
                        .ToList<ISearchAggregateItem<T>>()
                };
            }

            var suggest = new Dictionary<string, ISearchSuggest<T>[]>();
            // A suggestion is produced only when Google corrected the query and the request
            // registered suggesters.
            if (!string.IsNullOrEmpty(response.SearchResponse.CorrectedQuery) && searchRequest.Suggest != null)
            {
                if (searchRequest.Suggest.TryGetValue("correction", out var correctionSuggester) || searchRequest.Suggest.TryGetValue("didyoumean", out _))
                {
                    // "correction" is used when its suggester was found with a value; otherwise
                    // the entry goes under "didyoumean". The single option carries the corrected
                    // query with score 0.
                    var tag = correctionSuggester != null ? "correction" : "didyoumean";
                    suggest[tag] = new []
                    {
                        new SearchSuggest<T>
                        {
                            Options = new[]
                            {
                                new SearchSuggestOption<T>
                                {
                                    Score = (double) 0, Text = response.SearchResponse.CorrectedQuery
                                }
                            }
                        }
                    };
                }
            }

            // The response is always marked valid; TotalSize is cast from long to int.
            var grsResponse = new GoogleCloudRetailSearchResponse<T>
            {
                IsValid = true,
                Hits = hits,
                Documents = documents,
                Total = (int)response.SearchResponse.TotalSize,
                Aggregations = aggregations,
                RedirectUri = response.SearchResponse.RedirectUri,
                Suggest = suggest
            };

            return grsResponse;
        }

        #endregion
        
        #region Private

        /// <summary>
        /// Uses catalog data when the provider returned a product whose id matches the GUID prefix
        /// of the result id; otherwise it falls back to the fields of Google's own product.
        /// </summary>
        private GoogleCloudRetailSearchProduct ConvertToGoogleRetailSearchProduct(SearchResponse.Types.SearchResult result, List<ProductSearchResultDto> productsData)
        {
            var grsProduct = new GoogleCloudRetailSearchProduct();
            if (productsData.Any(o => o.Id == Guid.Parse(result.Id.Substring(0, 36))))
            {
                var product = productsData.First(o => o.Id == Guid.Parse(result.Id.Substring(0, 36)));
                
                grsProduct.Id = product.Id.ToString();
                grsProduct.ProductId = product.Id;
                grsProduct.Name = product.Name;
                grsProduct.ShortDescription = product.ShortDescription;
                grsProduct.SmallImagePath = product.SmallImagePath ?? string.Empty;
                grsProduct.MediumImagePath = product.MediumImagePath ?? string.Empty;
                grsProduct.LargeImagePath = product.LargeImagePath ?? string.Empty;
                grsProduct.ManufacturerItem = product.ManufacturerItemNumber;
                grsProduct.BasicListPrice = product.BasicListPrice;
                grsProduct.BasicSalePrice = product.BasicSalePrice;
                grsProduct.BasicSaleStartDate = product.BasicSaleStartDate;
                grsProduct.BasicSaleEndDate = product.BasicSaleEndDate;
                grsProduct.UnitOfMeasure = product.UnitOfMeasure;
                grsProduct.ErpNumber = product.ERPNumber;
                grsProduct.ProductUrlSegment = product.UrlSegment;
                grsProduct.CategoryIds = product.CategoryIds;
                grsProduct.IsSponsored = product.IsSponsored;
                grsProduct.SalePriceLabel = product.SalePriceLabel;
                grsProduct.CantBuy = product.CantBuy;
                grsProduct.AllowZeroPricing = product.AllowZeroPricing;
                grsProduct.Vendor = product.Vendor;
                grsProduct.BrandName = product.BrandName;
                grsProduct.BrandUrlSegment = product.BrandUrlSegment;
                grsProduct.PriceFacet = product.PriceFacet;
                grsProduct.PackDescription = product.PackDescription;
                // Alt text becomes a one-item list when present and an empty list otherwise, never
                // null.
                grsProduct.ImageAltText = !string.IsNullOrEmpty(product.ImageAltText)
                    ? new List<string> { product.ImageAltText }
                    : new List<string>();
                grsProduct.ConfigurationType = product.ConfigurationType;
                grsProduct.IsDiscontinued = product.IsDiscontinued;
                grsProduct.TrackInventory = product.TrackInventory;
                grsProduct.StyleClassId = product.StyleClassId;
                grsProduct.MetaDescription = product.MetaDescription;
                grsProduct.MetaKeywords = product.MetaKeywords;
                grsProduct.IsQuoteRequired = product.IsQuoteRequired;
                grsProduct.MinimumOrderQty = product.MinimumOrderQty;
                grsProduct.BrandId = product.BrandId;
                grsProduct.BrandLogoSmallImagePath = product.BrandLogoSmallImagePath;
                grsProduct.BrandLogoLargeImagePath = product.BrandLogoLargeImagePath;
                grsProduct.BrandLogoAltText = product.BrandLogoAltText;
                grsProduct.ProductLineId = product.ProductLineId;
                grsProduct.ProductLineName = product.ProductLineName;
                grsProduct.UnitOfMeasureDisplay = product.UnitOfMeasureDisplay;
                grsProduct.UnitOfMeasureDescription = product.UnitOfMeasureDescription;
                grsProduct.SearchUnitOfMeasures = product.SearchUnitOfMeasures;
                return grsProduct;
            }
            
            // Fallback path: price fields are set only when Google sent price information.
            if (result.Product.PriceInfo != null)
            {
                grsProduct.Price = (decimal)result.Product.PriceInfo.Price;
                grsProduct.PriceInfo = result.Product.PriceInfo;
            }

            // Here Id keeps the full result id, while ProductId uses only its 36-character prefix.
            grsProduct.ShortDescription = result.Product.Title;
            grsProduct.Id = result.Id;
            grsProduct.ProductId = result.Id.Substring(0, 36).ToGuid();
            grsProduct.UpcCode = result.Product.Gtin;
            grsProduct.ProductUrlSegment = result.Product.Uri;
            grsProduct.Categories = new List<string>();
            grsProduct.BrandName = result.Product.Brands.FirstOrDefault();
            grsProduct.Content = result.Product.Description;
            // The first, second and third images fill small, medium and large paths; with two
            // images the large path is an empty string.
            grsProduct.SmallImagePath =
                result.Product.Images.Count > 0 ? result.Product.Images.First().Uri : string.Empty;
            grsProduct.MediumImagePath = result.Product.Images.Count > 1
                ? result.Product.Images.Skip(1).First().Uri
                : string.Empty;
            grsProduct.LargeImagePath = result.Product.Images.Count > 2
                ? result.Product.Images.Skip(2).First().Uri
                : string.Empty;
            grsProduct.SearchUnitOfMeasures = new List<SearchUnitOfMeasureDto>();
            return grsProduct;
        }

        /// <summary>
        /// Returns null when the request has no aggregations, which GetFacets treats as no facets.
        /// Only values of type AggregationContainer are considered.
        /// </summary>
        private Dictionary<string, string[]> GetFacetFields<T>(ISearchRequest<T> searchRequest) where T : ISearchObject
        {
            if (searchRequest.Aggregations == null)
            {
                return null;
            }

            var fields = new Dictionary<string, string[]>();

            foreach (var aggregation in searchRequest.Aggregations.Where(o => o.Value is AggregationContainer<T>))
            {
                // A "filters" aggregation is read through its first inner aggregation, which must
                // be a term descriptor or the entry is skipped.
                if (aggregation.Key == "filters")
                {
                    var filterAggregation = aggregation.Value as AggregationContainer<T>;
                    if (filterAggregation != null)
                    {
                        var innerAggregations = filterAggregation.Filter?.Aggregations as AggregationContainer<T>;
                        var item = innerAggregations?.Values?.FirstOrDefault();
                        if (!(item is TermAggregationContainerDescriptor<T> container))
                        {
                            continue;
                        }

                        // The term field may hold several field names joined by 'þ'; "brandþcolor"
                        // yields two facet keys, and empty pieces are dropped.
                        foreach (var field in (container.Field).Split(new[] {'þ'}).Where(o => o.Length > 0))
                        {
                            // Two aggregations that map to the same facet key produce a single entry.
                            fields[field.GrsFacetFieldName()] = new[] {string.Empty};
                        }

                        continue;
                    }
                }
                
                // Any other aggregation, including a "filters" one whose value is null,
                // contributes its own key mapped through GrsFacetFieldName. The array values are
                // placeholders that GetFacets does not read.
                fields[aggregation.Key.GrsFacetFieldName()] = new[] {string.Empty};
            }

            return fields;
        }
        
        private List<SearchRequest.Types.FacetSpec> GetFacets<T>(ISearchRequest<T> searchRequest) where T : ISearchObject
        {
            var result = new List<SearchRequest.Types.FacetSpec>();

            var facetFields = this.GetFacetFields(searchRequest);
            if (facetFields == null)
            {
                return result;
            }

            foreach (var kvf in facetFields)
            {
                result.Add(new SearchRequest.Types.FacetSpec
                {
                    FacetKey = new SearchRequest.Types.FacetSpec.Types.FacetKey
                    {
                        Key = kvf.Key
                    }
                });
            }

            // At most 200 facet specs are sent, taken in dictionary enumeration order.
            return result.Take(200).ToList();
        }

        #endregion

        #region Fields

        /// <summary>
        /// Loads catalog data for result ids in ToSharedSearchResponse.
        /// </summary>
        private IProductSearchProvider productSearchProvider;

        /// <summary>
        /// Supplies the visitor id cookie for outgoing search requests.
        /// </summary>
        private ICookieManager cookieManager;

        #endregion
    }
}
