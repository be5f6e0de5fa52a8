/*
 * Shared helpers for the product mappers. They read the "expand" query value into parameter flags,
 * hide prices a product may not show, and turn media and document paths into CDN links. Derived
 * mappers call MapExpandParameters while building parameters, and call ClearPricesIfNotAllowed and
 * then ConvertAllProductPathesToCdn on each product they return. Both of those mutate the DTOs
 * they are given.
 */
using System;
using System.Linq;
using System.Net.Http;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class GetProductMapperBase
    {
        /// <summary>
        /// Builds route links in derived mappers and converts paths to CDN links in this class.
        /// </summary>
        protected readonly IUrlHelper UrlHelper;

        protected readonly IObjectToObjectMapper ObjectToObjectMapper;

        /// <param name="objectToObjectMapper">Object mapping framework to map data when known structure is not demanded.</param>
        public GetProductMapperBase(IUrlHelper urlHelper, IObjectToObjectMapper objectToObjectMapper)
        {
            this.UrlHelper = urlHelper;
            this.ObjectToObjectMapper = objectToObjectMapper;
        }

        /// <summary>
        /// Sets the flags on parameter and returns the tokens so callers can test their own extra
        /// names.
        /// </summary>
        protected virtual string[] MapExpandParameters(GetProductsParameterBase parameter, HttpRequestMessage request)
        {
            var expand = request.GetQueryString("expand");
            // With no expand value no flag is written, so each keeps the value the parameter
            // already had, and an empty array is returned.
            if (!expand.IsBlank())
            {
                // Tokens are matched after lower-casing but are not trimmed: "Pricing,Brand" sets
                // GetPrices and GetBrand, while "pricing, brand" misses brand because of the
                // leading space.
                var expandValues = expand.ToLower().Split(',');

                parameter.GetDocuments = expandValues.Contains("documents");
                parameter.GetSpecifications = expandValues.Contains("specifications");
                parameter.GetProductStyles = expandValues.Contains("styledproducts");
                parameter.GetHtmlContent = expandValues.Contains("htmlcontent");
                parameter.GetAttributeValues = expandValues.Contains("attributes");
                parameter.GetCrossSells = expandValues.Contains("crosssells");
                parameter.GetAccessories = expandValues.Contains("accessories");
                parameter.GetPrices = expandValues.Contains("pricing");
                parameter.GetWarehouses = expandValues.Contains("warehouses");
                parameter.GetRelatedProducts = expandValues.Contains("relatedproducts");
                parameter.GetBrand = expandValues.Contains("brand");
                parameter.GetBadges = expandValues.Contains("badges");
                parameter.IncludeSubcategories = expandValues.Contains("subcategories");

                return expandValues;
            }

            return Array.Empty<string>();
        }

        /// <summary>
        /// Zeroes or resets every price on a product whose CanShowPrice is false; products that may
        /// show prices are left as they are, though their cross-sells are still cleared.
        /// </summary>
        protected virtual void ClearPricesIfNotAllowed(ProductDto productDto, bool clearCrossSellPrices)
        {
            // Cross-sells are processed with clearCrossSellPrices false, so recursion stops after
            // one level. A cross-sell with the same Id as the product itself is skipped.
            if (clearCrossSellPrices && productDto.CrossSells != null)
            {
                foreach (var product in productDto.CrossSells)
                {
                    if (productDto.Id != product.Id)
                    {
                        ClearPricesIfNotAllowed(product, false);
                    }
                }
            }

            if (productDto.CanShowPrice)
            {
                return;
            }

            productDto.BasicListPrice = 0.0M;
            productDto.BasicSalePrice = 0.0M;
            // The whole price object is replaced rather than having its fields zeroed one by one.
            productDto.Pricing = new Jalnotec.Core.Plugins.Pricing.ProductPriceDto();

            if (productDto.StyledProducts != null)
            {
                foreach (var styledProductDto in productDto.StyledProducts)
                {
                    // A styled product with no Pricing gets an empty price object, so every styled
                    // product leaves this loop with Pricing set.
                    if (styledProductDto.Pricing == null)
                    {
                        styledProductDto.Pricing = new Jalnotec.Core.Plugins.Pricing.ProductPriceDto();
                        continue;
                    }
                    // Amounts become zero and display strings null, so neither a number nor its
                    // formatted text remains.
                    styledProductDto.Pricing.UnitListPrice = 0.0M;
                    styledProductDto.Pricing.UnitListPriceDisplay = null;
                    styledProductDto.Pricing.UnitRegularPrice = 0.0M;
                    styledProductDto.Pricing.UnitRegularPriceDisplay = null;
                    styledProductDto.Pricing.UnitNetPrice = 0.0M;
                    styledProductDto.Pricing.UnitNetPriceDisplay = null;
                }
            }
        }

        /// <summary>
        /// Rewrites the product's three image paths, each product image's three paths and each
        /// document's file path. ProductImages and Documents are walked with ForEach without a null
        /// check, so both must be non-null.
        /// </summary>
        protected virtual void ConvertAllProductPathesToCdn(ProductDto product)
        {
            product.MediumImagePath = UrlHelper.CreateCdnLinkIfCdnIsEnabled(product.MediumImagePath);
            product.LargeImagePath = UrlHelper.CreateCdnLinkIfCdnIsEnabled(product.LargeImagePath);
            product.SmallImagePath = UrlHelper.CreateCdnLinkIfCdnIsEnabled(product.SmallImagePath);
            product.ProductImages.ForEach(o =>
            {
                o.LargeImagePath = UrlHelper.CreateCdnLinkIfCdnIsEnabled(o.LargeImagePath);
                o.MediumImagePath = UrlHelper.CreateCdnLinkIfCdnIsEnabled(o.MediumImagePath);
                o.SmallImagePath = UrlHelper.CreateCdnLinkIfCdnIsEnabled(o.SmallImagePath);
            });
            product.Documents.ForEach(o =>
            {
                o.FilePath = UrlHelper.CreateCdnLinkIfCdnIsEnabled(o.FilePath);
            });
        }
    }
}
