/*
 * Converts a Hawksearch product document into the platform's product search result DTO. The fixed
 * fields are copied first, and then HawksearchProduct.AppendCustomProperties adds the custom
 * properties to the same DTO.
 */
using Jalnotec.Search.Hawksearch.DocumentTypes.Product;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Context;
using Jalnotec.Search.Shared.DocumentTypes.Product;
using Jalnotec.Search.Shared.Model;
using Jalnotec.Search.Shared.Client;
using Jalnotec.Search.Hawksearch.Constants;
using Jalnotec.Search.Shared;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product
{
    public static class HawksearchProductExtensions
    {
        /// <summary>
        /// Score-less overload; it passes a null score and marks the result as not sponsored.
        /// </summary>
        public static ProductSearchResultDto ToProductSearchResultDto(this HawksearchProduct hawksearchProduct, ISiteContext siteContext)
        {
            return hawksearchProduct.ToProductSearchResultDto(siteContext, null, false);
        }

        /// <summary>
        /// score and isSponsored come from the caller, such as the search hit, and are not read
        /// from the document.
        /// </summary>
        public static ProductSearchResultDto ToProductSearchResultDto(this HawksearchProduct hawksearchProduct, ISiteContext siteContext, double? score, bool isSponsored)
        {
            ProductSearchResultDto productSearchResultDto = new ProductSearchResultDto
            {
                Id = hawksearchProduct.ID,
                Name = hawksearchProduct.Name,
                ShortDescription = hawksearchProduct.ShortDescription,
                Description = hawksearchProduct.Description,
                TechSpecs = hawksearchProduct.TechSpecs,
                DataSheetUrl = hawksearchProduct.DataSheetUrl,
                ManufacturerItemNumber = hawksearchProduct.ManufacturerItemNumber,
                Brand = hawksearchProduct.Brand,
                Url = hawksearchProduct.Url,
                Score = score,
                ManufacturerName = hawksearchProduct.ManufacturerName,
                ManufacturerType = hawksearchProduct.ManufacturerType,
                ERPNumber = hawksearchProduct.ERPNumber,
                IsSponsored = isSponsored
            };
            // Runs after the DTO has been built, so it receives both the source product and the
            // finished DTO to add to.
            HawksearchProduct.AppendCustomProperties(hawksearchProduct, productSearchResultDto);
            return productSearchResultDto;
        }
    }
}
