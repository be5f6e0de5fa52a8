/*
 * Flat carrier for one product hit from search. It holds display, pricing, unit-of-measure, brand,
 * style and catalog fields, the relevance Score, and an optional ScoreExplanationDto. Every member
 * is settable and starts at its type default, with one exception marked below.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Core.Plugins.Search.Dtos
{
    public class ProductSearchResultDto
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string ShortDescription { get; set; }

        public string UnitOfMeasure { get; set; }

        public string CustomerUnitOfMeasure { get; set; }

        public string UnitOfMeasureDisplay { get; set; }

        public string UnitOfMeasureDescription { get; set; }

        public decimal BasicListPrice { get; set; }

        public decimal BasicSalePrice { get; set; }

        public DateTime? BasicSaleStartDate { get; set; }

        public DateTime? BasicSaleEndDate { get; set; }

        public string ManufacturerItemNumber { get; set; }

        public string LargeImagePath { get; set; }

        public string MediumImagePath { get; set; }

        public string SmallImagePath { get; set; }

        public string CustomerName { get; set; }

        public bool IsNameCustomerOverride { get; set; }

        public bool IsSponsored { get; set; }
        /// <summary>
        /// Virtual, so a derived result type can override this list's accessors.
        /// </summary>
        public virtual List<Guid> CategoryIds { get; set; }
        public string UrlSegment { get; set; }
        public DateTimeOffset? ModifiedOn { get; set; }

        /// <summary>
        /// Score is a double while Boost is a float, so copying between the two needs a conversion.
        /// </summary>
        public double Score { get; set; }
        public ScoreExplanationDto ScoreExplanation { get; set; }

        /// <summary>
        /// Starts true, so a result built without setting this flag counts as active.
        /// </summary>
        public bool IsActive { get; set; } = true;
        public string Vendor { get; set; }

        public string BrandName { get; set; }

        public string BrandUrlSegment { get; set; }

        /// <summary>
        /// A public field, not a property, so code that reflects over properties alone will not see
        /// it.
        /// </summary>
        public string ERPNumber;

        public string StyledProductERPNumber { get; set; }

        public int? PriceFacet { get; set; }

        public Guid? StyledProductId { get; set; }

        public string PackDescription { get; set; }

        public string ImageAltText { get; set; }

        public bool IsDiscontinued { get; set; }

        public bool TrackInventory { get; set; }

        public string ConfigurationType { get; set; }

        public Guid? StyleClassId { get; set; }

        public Guid? DefaultChildProductId { get; set; }

        public string MetaDescription { get; set; }

        public string MetaKeywords { get; set; }

        public bool IsQuoteRequired { get; set; }

        public int MinimumOrderQty { get; set; }

        public Guid? BrandId { get; set; }

        public string BrandLogoSmallImagePath { get; set; }

        public string BrandLogoLargeImagePath { get; set; }

        public string BrandLogoAltText { get; set; }

        public Guid? ProductLineId { get; set; }

        public string ProductLineName { get; set; }

        public string SalePriceLabel { get; set; }

        public bool CantBuy { get; set; }

        public bool AllowZeroPricing { get; set; }

        public float Boost { get; set; }

        /// <summary>
        /// Holds SearchUnitOfMeasureDto entries, which can be built either from a delimited string
        /// or from a ProductUnitOfMeasure; null until set.
        /// </summary>
        public IList<SearchUnitOfMeasureDto> SearchUnitOfMeasures { get; set; }
    }
}
