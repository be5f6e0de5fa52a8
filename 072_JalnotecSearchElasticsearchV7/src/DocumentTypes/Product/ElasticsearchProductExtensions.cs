/*
 * Converts an indexed Elasticsearch product document into the search result DTO handed back to
 * callers, copying fields one-to-one and filling defaults for missing values. When the site
 * context has a bill-to customer, it looks up per-customer name and unit-of-measure overrides
 * stored in the document and applies them over the copied values.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product
{
    using System;
    using System.Linq;

    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.Search.Dtos;

    public static class ElasticsearchProductExtensions
    {
        /// <summary>
        /// Score becomes 0 when null, and isSponsored is passed through unchanged. Image paths and
        /// alt text fall back to empty strings, and a missing unit-of-measure list becomes an empty
        /// list, so callers get non-null values for those fields.
        /// </summary>
        public static ProductSearchResultDto ToProductSearchResultDto(this ElasticsearchProduct elasticsearchProduct, ISiteContext siteContext, double? score, bool isSponsored = false)
        {
            // Each Categories entry must start with a 36-character Guid string (32 hex digits plus
            // 4 hyphens). Only that prefix is parsed into CategoryIds, and any text after it is
            // discarded. Only the first ImageAltText entry is kept.
            var person = new ProductSearchResultDto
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
                CategoryIds = elasticsearchProduct.Categories.Select(o => new Guid(o.Substring(0, 36))).ToList(),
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
                SearchUnitOfMeasures = elasticsearchProduct.ProductUnitOfMeasures?.Select(o => new SearchUnitOfMeasureDto(o)).ToList() ?? new System.Collections.Generic.List<SearchUnitOfMeasureDto>(),
            };

            // With no bill-to there is no customer to match, so the generic name is returned and
            // no customer unit of measure is set.
            if (siteContext.BillTo != null)
            {
                // Each entry is the bill-to Guid text followed directly by the value, so
                // Substring(36) strips the Guid. For example, the bill-to Guid followed by "Blue
                // Widget" yields "Blue Widget". The first entry with a matching prefix wins, and a
                // null list or no match gives an empty string.
                var customName = elasticsearchProduct.CustomerNamesDisplay?
                    .FirstOrDefault(o => o.StartsWith(siteContext.BillTo.Id.ToString()))?.Substring(36) ?? string.Empty;

                // The override replaces the displayed Name as well as setting CustomerName, and
                // the flag marks that the name came from the customer.
                if (customName.IsNotBlank())
                {
                    person.Name = customName;
                    person.CustomerName = customName;
                    person.IsNameCustomerOverride = true;
                }

                // This uses the same prefix-and-strip lookup as the name, applied to the customer
                // unit-of-measure list.
                var customerUnitOfMeasure = elasticsearchProduct.CustomerUnitOfMeasures?
                    .FirstOrDefault(o => o.StartsWith(siteContext.BillTo.Id.ToString()))?.Substring(36) ?? string.Empty;

                if (customerUnitOfMeasure.IsNotBlank())
                {
                    person.CustomerUnitOfMeasure = customerUnitOfMeasure;
                }
            }

            return person;
        }
    }
}
