/*
 * Base for the product mappers: it parses and checks the comma-separated expand, includeAttributes
 * and filter tokens, turns product DTOs into API models with route links, and builds paging links.
 * CreateProductModel calls ConvertAllProductPathsToCdn, which fills blank image paths from
 * fallbacks and then passes them and other asset paths through CDN conversion. MakePaging and
 * GetRouteValues rebuild the current request's route values and query parameters, so the next and
 * previous links keep the caller's query. Both injected dependencies are set once in the
 * constructor and read by the derived mappers.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Web;
using Jalnotec.Catalog.Services.V2.Dtos.Product;
using Jalnotec.Catalog.WebApi.V2.ApiModels.Product;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Context;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Repositories.Parameters;

namespace Jalnotec.Catalog.WebApi.V2.Mappers
{
    public abstract class GetProductMapperBase
    {
        /// <summary>
        /// Builds every link and CDN path, both here and in the derived mappers.
        /// </summary>
        protected readonly IUrlHelper UrlHelper;
        /// <summary>
        /// Supplies the not-found image paths used when a product has no usable image.
        /// </summary>
        protected readonly CatalogGeneralSettings CatalogGeneralSettings;

        protected GetProductMapperBase(IUrlHelper urlHelper, CatalogGeneralSettings catalogGeneralSettings)
        {
            this.UrlHelper = urlHelper;
            this.CatalogGeneralSettings = catalogGeneralSettings;
        }

        /// <summary>
        /// Virtual, so a subclass can change which tokens each query option accepts.
        /// </summary>
        protected virtual IReadOnlyCollection<string> GetValidExpandTokens() => ProductExpandTokens.ExpandTokens;

        protected virtual IReadOnlyCollection<string> GetValidIncludeAttributeTokens() => ProductIncludeAttributeTokens.IncludeAttributeTokens;

        protected virtual IReadOnlyCollection<string> GetValidFilterTokens() => ProductFilterTokens.FilterTokens;

        protected virtual void ValidateTokens(IEnumerable<string> tokens, IEnumerable<string> validTokens, string tokenName)
        {
            // A set difference: duplicate inputs collapse into one entry and order does not
            // matter. An empty token list never throws, and the comparison is case-sensitive,
            // which is why callers lowercase first.
            var invalidTokens = tokens.Except(validTokens).ToList();
            if (invalidTokens.Any())
            {
                throw new HttpException(400, $"Invalid ${tokenName} values {string.Join(",", invalidTokens)}, valid values are {string.Join(",", validTokens)}");
            }
        }

        /// <summary>
        /// A null input gives an empty token array, which passes validation. Otherwise the value is
        /// lowercased and split on commas, so "A,B" becomes ["a","b"]. The lowercased arrays are
        /// returned, not the raw strings.
        /// </summary>
        protected virtual (ICollection<string> expand, ICollection<string> includeAttributes) GetAndValidateExpandAndIncludeAttributeTokens(string expand, string includeAttributes)
        {
            var expandTokens = expand?.ToLower().Split(',') ?? Array.Empty<string>();
            this.ValidateTokens(expandTokens, this.GetValidExpandTokens(), "expand");

            var includeAttributeTokens = includeAttributes?.ToLower().Split(',') ?? Array.Empty<string>();
            this.ValidateTokens(includeAttributeTokens, this.GetValidIncludeAttributeTokens(), "includeAttributes");

            return (expandTokens, includeAttributeTokens);
        }

        /// <summary>
        /// A variant parent id switches to the variant child route, which needs both the parent id
        /// and this product's id; without one, the plain product route is used.
        /// </summary>
        protected virtual ProductModel CreateProductModel(ProductDto productDto, HttpRequestMessage request, Guid? variantParentId = null)
        {
            var productModel = new ProductModel(productDto)
            {
                Uri = variantParentId.HasValue
                    ? this.UrlHelper.Link("VariantChildV2", new { id = variantParentId.Value, productId = productDto.Id }, request)
                    : this.UrlHelper.Link("ProductV2", new { id = productDto.Id }, request)
            };

            // Runs after the model is built, so it rewrites the paths copied from the DTO.
            this.ConvertAllProductPathsToCdn(productModel);

            if (productModel.Brand != null)
            {
                productModel.Brand.Uri = this.UrlHelper.Link("BrandV1", new { id = productDto.Brand.Id }, request);
            }

            // The product line link needs the brand id, so it is only set when a brand is present.
            if (productModel.ProductLine != null && productModel.Brand != null)
            {
                productModel.ProductLine.Uri = this.UrlHelper.Link("BrandProductLineV1", new { brandId = productDto.Brand.Id, id = productDto.ProductLine.Id }, request);
            }

            return productModel;
        }

        /// <summary>
        /// Order matters: small and large fall back to the original medium path before medium
        /// itself is replaced. With small blank and medium "m.jpg", small becomes "m.jpg"; with
        /// both blank, small gets NotFoundSmallImagePath. CDN conversion runs after the fallbacks,
        /// so not-found paths are converted too.
        /// </summary>
        protected virtual void ConvertAllProductPathsToCdn(ProductModel product)
        {
            product.SmallImagePath = GetImagePathOrFallback(product.SmallImagePath, product.MediumImagePath, this.CatalogGeneralSettings.NotFoundSmallImagePath);
            product.LargeImagePath = GetImagePathOrFallback(product.LargeImagePath, product.MediumImagePath, this.CatalogGeneralSettings.NotFoundLargeImagePath);
            product.MediumImagePath = GetImagePathOrFallback(product.MediumImagePath, null, this.CatalogGeneralSettings.NotFoundMediumImagePath);
            product.SmallImagePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(product.SmallImagePath);
            product.MediumImagePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(product.MediumImagePath);
            product.LargeImagePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(product.LargeImagePath);
            // Gallery images follow the same fallback-then-CDN order. Documents, badges and brand
            // logos below only get CDN conversion, with no fallback.
            product.Images?.Each(o =>
            {
                o.SmallImagePath = GetImagePathOrFallback(o.SmallImagePath, o.MediumImagePath, this.CatalogGeneralSettings.NotFoundSmallImagePath);
                o.LargeImagePath = GetImagePathOrFallback(o.LargeImagePath, o.MediumImagePath, this.CatalogGeneralSettings.NotFoundLargeImagePath);
                o.MediumImagePath = GetImagePathOrFallback(o.MediumImagePath, null, this.CatalogGeneralSettings.NotFoundMediumImagePath);
                o.SmallImagePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(o.SmallImagePath);
                o.MediumImagePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(o.MediumImagePath);
                o.LargeImagePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(o.LargeImagePath);
            });
            product.Documents?.Each(o =>
            {
                o.FilePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(o.FilePath);
            });
            product.Badges?.Each(o =>
            {
                o.LargeImageBadgePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(o.LargeImageBadgePath);
                o.OtherImageBadgePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(o.OtherImageBadgePath);
            });
            if (product.Brand != null)
            {
                product.Brand.LogoSmallImagePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(product.Brand.LogoSmallImagePath);
                product.Brand.LogoLargeImagePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(product.Brand.LogoLargeImagePath);
            }
        }

        protected virtual PaginationModel MakePaging(string routeName, Type parameterType, string sort, IEnumerable<SortOrderDto> sortOptions, PagingResultBase serviceResult, HttpRequestMessage request)
        {
            var paginationModel = new PaginationModel(serviceResult);

            // A next link exists only when there is a later page: page 3 of 5 links to page 4,
            // while page 1 of 1 gets none.
            if (paginationModel.NumberOfPages > 1 && paginationModel.Page < paginationModel.NumberOfPages)
            {
                var routeValues = this.GetRouteValues(parameterType, paginationModel.Page + 1, request);
                paginationModel.NextPageUri = this.UrlHelper.Link(routeName, routeValues, request);
            }

            // Page 3 links back to page 2; page 1 has no previous link.
            if (paginationModel.Page > 1)
            {
                var routeValues = this.GetRouteValues(parameterType, paginationModel.Page - 1, request);
                paginationModel.PrevPageUri = this.UrlHelper.Link(routeName, routeValues, request);
            }

            // The sort type is only set together with the sort options; a null list leaves both
            // unset.
            if (sortOptions != null)
            {
                paginationModel.SortOptions = sortOptions.Select(o => new SortOptionModel { DisplayName = o.DisplayName, SortType = o.SortType }).ToList();
                paginationModel.SortType = sort;
            }

            return paginationModel;
        }

        /// <summary>
        /// Merges the current route values, plus any query values whose names match the parameter
        /// type's lowercased property names, into an ExpandoObject that Link uses as route values.
        /// </summary>
        protected virtual object GetRouteValues(Type parameterType, int? page = null, HttpRequestMessage request = null)
        {
            dynamic routeValues = new ExpandoObject();

            IDictionary<string, object> dictionary = routeValues;
            var routeData = request.GetRouteData().Values;
            foreach (var item in routeData)
            {
                dictionary.Add(item.Key, item.Value);
            }

            foreach (var propertyName in parameterType.GetProperties().Select(o => o.Name.ToLowerInvariant()))
            {
                // Only parameters present in the query string are copied, so absent options stay
                // out of the generated links.
                var value = request.GetQueryString(propertyName);
                if (value != null)
                {
                    dictionary.Add(propertyName, value);
                }
            }

            // Set through the dynamic member rather than Add, so it replaces any page value
            // already copied from the query string instead of adding a duplicate key.
            if (page != null)
            {
                routeValues.page = page.Value;
            }

            return routeValues;
        }

        /// <summary>
        /// Returns the first of the image path, the medium path and the not-found path that
        /// IsNotBlank accepts. Passing null as the medium path skips straight to the not-found
        /// path.
        /// </summary>
        internal static string GetImagePathOrFallback(string imagePath, string mediumImagePath, string notFoundImagePath) =>
            imagePath.IsNotBlank()
                ? imagePath
                : mediumImagePath.IsNotBlank()
                    ? mediumImagePath
                    : notFoundImagePath;
    }
}
