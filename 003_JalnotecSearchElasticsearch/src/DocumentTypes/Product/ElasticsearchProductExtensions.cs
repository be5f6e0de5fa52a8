/*
 * Converts a product document from the Elasticsearch index into the ProductSearchResultDto
 * returned by search. It copies fields one to one, then applies overrides for the current
 * customer. ToProductSearchResultDto first builds the DTO from the document alone. Null image
 * paths, alt text and unit-of-measure lists become empty values rather than null. Then, only when
 * the site context has a bill-to, it looks up that bill-to's entries in the document's
 * customer-keyed lists and overwrites the display name and customer unit of measure. The caller
 * supplies the relevance score and the sponsored flag; neither is read from the document.
 */
namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Core.Context;
    using Core.Plugins.Search.Dtos;

    public static class ElasticsearchProductExtensions
    {
        public static ProductSearchResultDto ToProductSearchResultDto(this ElasticsearchProduct elasticsearchProduct, ISiteContext siteContext, double? score, bool isSponsored = false)
        {
            // Each Categories entry is cut to its first 36 characters, the length of a hyphenated
            // Guid string, and parsed as a Guid; any text after that is dropped. A shorter or
            // non-Guid prefix throws, and a null Categories list makes Select throw. A null score
            // becomes 0. Image paths and ImageAltText fall back to empty strings, and
            // ProductUnitOfMeasures to an empty list. The DTO's IsSponsored comes from the
            // argument, not from the document's own flag.
            var result = new ProductSearchResultDto
            {
                Score = score.GetValueOrDefault(),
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
                CategoryIds = elasticsearchProduct.Categories.Select(
                    o => new System.Guid(o.Substring(0, 36))).ToList(),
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
                SearchUnitOfMeasures = elasticsearchProduct.ProductUnitOfMeasures?.Select(o => new SearchUnitOfMeasureDto(o))?.ToList() ?? new List<SearchUnitOfMeasureDto>()
            };

            // productMap is the same object as result, so the overrides below change the DTO that
            // is returned.
            var productMap = result;
            // Customer overrides apply only when a bill-to is set; without one the DTO keeps the
            // catalog name and no customer unit of measure.
            if (siteContext.BillTo != null)
            {
                // An entry is matched by prefix on the bill-to id's string form, and the text
                // after its first 36 characters is the value. For example, an entry made of the
                // 36-character id followed by "Blue Pump" yields "Blue Pump". The first matching
                // entry wins, and a null list or no match gives an empty string.
                var customerName = elasticsearchProduct.CustomerNamesDisplay?.FirstOrDefault(o => o.StartsWith(System.Convert.ToString(siteContext.BillTo.Id)))?.Substring(36) ?? string.Empty;
                if (customerName.IsNotBlank())
                {
                    // A non-blank customer name replaces Name as well as filling CustomerName, and
                    // IsNameCustomerOverride marks that the shown name came from the customer
                    // list.
                    productMap.Name = customerName;
                    productMap.CustomerName = customerName;
                    productMap.IsNameCustomerOverride = true;
                }

                // Uses the same prefix-and-offset lookup as the name, against the customer
                // unit-of-measure list; the base UnitOfMeasure set above is left as it is.
                var customerUnitOfMeasure = elasticsearchProduct.CustomerUnitOfMeasures?.FirstOrDefault(o => o.StartsWith(System.Convert.ToString(siteContext.BillTo.Id)))?.Substring(36) ?? string.Empty;
                if (customerUnitOfMeasure.IsNotBlank())
                {
                    productMap.CustomerUnitOfMeasure = customerUnitOfMeasure;
                }
            }

            return result;
        }
    }
}
