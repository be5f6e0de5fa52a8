/*
 * Holds the flags shared by product requests that choose which related data to load, on top of
 * paging from PagingParameterBase; subclasses add their own filters and ids.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using Jalnotec.Core.Services;

    public abstract class GetProductsParameterBase : PagingParameterBase
    {
        public bool GetProductStyles { get; set; }

        public bool GetAttributeValues { get; set; }

        public bool GetDocuments { get; set; }

        public bool GetHtmlContent { get; set; }

        public bool GetSpecifications { get; set; }

        public bool GetCrossSells { get; set; }

        public bool GetAccessories { get; set; }

        public bool GetWarehouses { get; set; }

        public bool GetRelatedProducts { get; set; }

        public bool IncludeSubcategories { get; set; }

        public bool ApplyPersonalization { get; set; }

        public string IncludeAttributes { get; set; }
        
        public bool GetBrand { get; set; }
        
        public bool GetBadges { get; set; }

        /// <summary>
        /// Only EnforceRestrictions, GetPrices and IncludeAlternateInventory start true; every
        /// other flag starts false, and IncludeAttributes starts null.
        /// </summary>
        public bool EnforceRestrictions { get; set; } = true;

        public bool GetPrices { get; set; } = true;

        public bool IncludeAlternateInventory { get; set; } = true;
    }
}
