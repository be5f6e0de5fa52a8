/*
 * Turns a stored Elasticsearch product into the search result DTO that callers receive. It first
 * copies the product's fields and defaults several nullable ones. It then applies the
 * customer-specific name and unit of measure for the current bill-to, when the site context has
 * one.
 */
namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    /// <summary>
    /// Contains behavior for moving data between potential <see cref="ElasticsearchProduct"/> object formats.
    /// </summary>
    public static class ElasticsearchProductExtensions
    {
        /// <summary>
        /// Converts the <see cref="ElasticsearchProduct"/> into a <see cref="ProductSearchResultDto"/>.
        /// </summary>
        /// <param name="elasticsearchProduct">The Elasticsearch product.</param>
        /// <param name="siteContext">The current user context.</param>
        /// <param name="score">The search result score from the query.</param>
        /// <param name="isSponsored">Whether the product is sponsored.</param>
        /// <returns>A <see cref="ProductSearchResultDto"/>.</returns>
        public static ProductSearchResultDto ToProductSearchResultDto(this ElasticsearchProduct elasticsearchProduct, ISiteContext siteContext, double? score, bool isSponsored = false)
        {
            // Builds the result from the document. A null score becomes 0, and null image paths
            // become empty strings. ImageAltText keeps only its first entry, or an empty string.
            // Each ProductUnitOfMeasures string is wrapped in a SearchUnitOfMeasureDto, and a null
            // list gives an empty list. CategoryIds reads only the first 36 characters of each
            // Categories entry, which is the length of a hyphenated Guid. Anything after that is
            // ignored: "11111111-2222-3333-4444-555555555555|Tools" yields that Guid. Categories
            // must not be null, and every entry must start with a parsable Guid of at least 36
            // characters. Otherwise the Select call, Substring or the Guid constructor throws.
            var productSearchResultDto = new ProductSearchResultDto
            {
                Score = score ?? 0,
                Id = elasticsearchProduct.ProductId,
                Name = elasticsearchProduct.Name,
                ShortDescription = elasticsearchProduct.ShortDescription,
                SmallImagePath = elasticsearchProduct.SmallImagePath ?? string.Empty,
                MediumImagePath = elasticsearchProduct.MediumImagePath ?? string.Empty,
                LargeImagePath = elasticsearchProduct.LargeImagePath ?? string.Empty,
                ManufacturerItemNumber = elasticsearchProduct.ManufacturerItem,
                BasicListPrice = elasticsearchProduct.BasicListPrice,
                BasicSalePrice = elasticsearchProduct.BasicSalePrice,
                BasicSaleStartDate = elasticsearchProduct.BasicSaleStartDate,
                BasicSaleEndDate = elasticsearchProduct.BasicSaleEndDate,
                UnitOfMeasure = elasticsearchProduct.UnitOfMeasure,
                ERPNumber = elasticsearchProduct.ErpNumber,
                UrlSegment = elasticsearchProduct.ProductUrlSegment,
                CategoryIds = new List<Guid>(elasticsearchProduct.Categories.Select(o => new Guid(o.Substring(0, 36)))),
                ModifiedOn = elasticsearchProduct.ModifiedOn,
                IsSponsored = isSponsored,
                SalePriceLabel = elasticsearchProduct.SalePriceLabel,
                CantBuy = elasticsearchProduct.CantBuy,
                AllowZeroPricing = elasticsearchProduct.AllowZeroPricing,
                Boost = elasticsearchProduct.Boost,
                Vendor = elasticsearchProduct.Vendor,
                BrandName = elasticsearchProduct.BrandName,
                BrandUrlSegment = elasticsearchProduct.BrandUrlSegment,
                PriceFacet = elasticsearchProduct.PriceFacet,
                PackDescription = elasticsearchProduct.PackDescription,
                ImageAltText = elasticsearchProduct.ImageAltText?.FirstOrDefault() ?? string.Empty,
                ConfigurationType = elasticsearchProduct.ConfigurationType,
                IsDiscontinued = elasticsearchProduct.IsDiscontinued,
                TrackInventory = elasticsearchProduct.TrackInventory,
                StyleClassId = elasticsearchProduct.StyleClassId,
                MetaDescription = elasticsearchProduct.MetaDescription,
                MetaKeywords = elasticsearchProduct.MetaKeywords,
                IsQuoteRequired = elasticsearchProduct.IsQuoteRequired,
                MinimumOrderQty = elasticsearchProduct.MinimumOrderQty,
                BrandId = elasticsearchProduct.BrandId,
                BrandLogoSmallImagePath = elasticsearchProduct.BrandLogoSmallImagePath,
                BrandLogoLargeImagePath = elasticsearchProduct.BrandLogoLargeImagePath,
                BrandLogoAltText = elasticsearchProduct.BrandLogoAltText,
                ProductLineId = elasticsearchProduct.ProductLineId,
                ProductLineName = elasticsearchProduct.ProductLineName,
                UnitOfMeasureDisplay = elasticsearchProduct.UnitOfMeasureDisplay,
                UnitOfMeasureDescription = elasticsearchProduct.UnitOfMeasureDescription,
                SearchUnitOfMeasures = elasticsearchProduct.ProductUnitOfMeasures?.Select(o => new SearchUnitOfMeasureDto(o)).ToList() ?? new List<SearchUnitOfMeasureDto>()
            };

            var customerProduct = productSearchResultDto;
            // Customer overrides apply only when a bill-to is set. Without one, the result keeps
            // the document's general name and unit of measure.
            if (siteContext.BillTo != null)
            {
                // Entries in CustomerNamesDisplay begin with a bill-to Id in its default string
                // form, followed by the display name. The first entry with this bill-to's prefix
                // is used, and Substring(36) drops the 36-character Guid. For example, "<36-char
                // id>Blue Widget" yields "Blue Widget". A null list or no matching entry yields an
                // empty string.
                var customerName = elasticsearchProduct.CustomerNamesDisplay?.FirstOrDefault(o => o.StartsWith(siteContext.BillTo.Id.ToString()))?.Substring(36) ?? string.Empty;
                // Only a name that passes IsNotBlank replaces the product name. An empty match
                // leaves Name as the document's value.
                if (customerName.IsNotBlank())
                {
                    // Name itself is replaced, so callers that read Name show the customer's
                    // wording. CustomerName keeps the same text, and IsNameCustomerOverride marks
                    // that the swap happened.
                    customerProduct.Name = customerName;
                    customerProduct.CustomerName = customerName;
                    customerProduct.IsNameCustomerOverride = true;
                }

                // Uses the same prefix scheme as the customer name: a 36-character bill-to Id
                // followed by the value, with the first match used and an empty string when none
                // matches.
                var customerUnitOfMeasure = elasticsearchProduct.CustomerUnitOfMeasures?.FirstOrDefault(o => o.StartsWith(siteContext.BillTo.Id.ToString()))?.Substring(36) ?? string.Empty;
                if (customerUnitOfMeasure.IsNotBlank())
                {
                    // Sets only CustomerUnitOfMeasure. UnitOfMeasure keeps the document's own
                    // value, so both stay available to the caller.
                    customerProduct.CustomerUnitOfMeasure = customerUnitOfMeasure;
                }
            }

            // Returns the result with the overrides for the current bill-to, if any, applied.
            return customerProduct;
        }
    }
}
