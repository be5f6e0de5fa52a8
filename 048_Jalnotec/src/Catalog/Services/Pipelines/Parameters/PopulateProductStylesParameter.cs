/*
 * Carries what the styles pipeline needs to build a parent product's styled children: the site
 * context, a per-request cache manager, the parent DTO and a subset of the per-product loading
 * flags. ValidateContext requires the context, the cache manager, the parent DTO and the product
 * settings to be non-null. The image and availability pipes then read these values.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    public class PopulateProductStylesParameter : PipeParameterBase
    {
        /// <summary>
        /// Copies a subset of the per-product flags through null-conditional access, so a null
        /// createProductDtoParameter is accepted: every flag becomes false and the settings,
        /// category and attribute string become null. With a null source, GetProductSettingsResult
        /// is null and ValidateContext later returns a required-value error.
        /// </summary>
        public PopulateProductStylesParameter(
            ISiteContext siteContext,
            IPerRequestCacheManager perRequestCacheManager,
            ProductDto parentProductDto,
            CreateProductDtoParameter createProductDtoParameter)
        {
            this.SiteContext = siteContext;
            this.PerRequestCacheManager = perRequestCacheManager;
            this.ParentProductDto = parentProductDto;
            this.IncludeAlternateInventory = createProductDtoParameter?.IncludeAlternateInventory ?? false;
            this.GetPrices = createProductDtoParameter?.GetPrices ?? false;
            this.ExcludeAvailability = createProductDtoParameter?.ExcludeAvailability ?? false;
            this.GetProductSettingsResult = createProductDtoParameter?.GetProductSettingsResult;
            this.GetSpecifications = createProductDtoParameter?.GetSpecifications ?? false;
            this.GetDocuments = createProductDtoParameter?.GetDocuments ?? false;
            this.GetAttributeValues = createProductDtoParameter?.GetAttributeValues ?? false;
            this.GetCrossSells = createProductDtoParameter?.GetCrossSells ?? false;
            this.GetRelatedProducts = createProductDtoParameter?.GetRelatedProducts ?? false;
            this.GetBrand = createProductDtoParameter?.GetBrand ?? false;
            this.Category = createProductDtoParameter?.Category;
            this.IncludeAttributes = createProductDtoParameter?.IncludeAttributes;
        }

        public ISiteContext SiteContext { get; set; }

        public IPerRequestCacheManager PerRequestCacheManager { get; set; }

        public ProductDto ParentProductDto { get; set; }

        /// <summary>
        /// Flags not copied here, such as GetProductStyles, GetHtmlContent and GetBadges, have no
        /// counterpart on this type.
        /// </summary>
        public bool IncludeAlternateInventory { get; set; }

        public bool GetPrices { get; set; }

        public bool ExcludeAvailability { get; set; }

        public GetProductSettingsResult GetProductSettingsResult { get; set; }

        public bool GetSpecifications { get; set; }

        public bool GetDocuments { get; set; }

        public bool GetAttributeValues { get; set; }

        public bool GetCrossSells { get; set; }

        public bool GetRelatedProducts { get; set; }

        public bool GetBrand { get; set; }

        public Category Category { get; set; }

        public string IncludeAttributes { get; set; }
    }
}
