/*
 * Builds a unit-of-measure option for a product from one of two sources. The first is the
 * product's own base unit. The second is one of the product's alternate unit records. Both run the
 * unit code and description through the unit-of-measure translation dictionary for display.
 * Availability is left unset by both constructors and is filled in afterwards by the caller, as
 * StyledProductDto does.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Dtos
{
    public class ProductUnitOfMeasureDto
    {
        public ProductUnitOfMeasureDto()
        {
        }

        /// <summary>
        /// Builds the entry for the product's base unit, which has no record of its own.
        /// </summary>
        public ProductUnitOfMeasureDto(Product product, ITranslationLocalizer translationLocalizer)
        {
            Description = translationLocalizer.Translate(Core.Interfaces.EnumTypes.TranslationDictionarySource.UnitOfMeasure, product.UnitOfMeasureDescription);
            // The base unit is the default only when none of the product's unit records is flagged
            // default; for example, with two records, one of them default, this is false, and with
            // no flagged record it is true.
            IsDefault = !product.ProductUnitOfMeasures.Any(u => u.IsDefault);
            // The base unit is measured against itself, so one base unit per unit; callers that
            // filter on a positive quantity per base unit therefore always keep this entry.
            QtyPerBaseUnitOfMeasure = 1;
            RoundingRule = product.RoundingRule;
            UnitOfMeasure = product.UnitOfMeasure;
            UnitOfMeasureDisplay = translationLocalizer.Translate(Core.Interfaces.EnumTypes.TranslationDictionarySource.UnitOfMeasure, product.UnitOfMeasure);
        }

        /// <summary>
        /// Copies an alternate unit record, keeping its id, conversion quantity and default flag as
        /// stored.
        /// </summary>
        public ProductUnitOfMeasureDto(ProductUnitOfMeasure productUnitOfMeasure, ITranslationLocalizer translationLocalizer)
        {
            Description = translationLocalizer.Translate(Core.Interfaces.EnumTypes.TranslationDictionarySource.UnitOfMeasure, productUnitOfMeasure.Description);
            IsDefault = productUnitOfMeasure.IsDefault;
            ProductUnitOfMeasureId = productUnitOfMeasure.Id;
            QtyPerBaseUnitOfMeasure = productUnitOfMeasure.QtyPerBaseUnitOfMeasure;
            RoundingRule = productUnitOfMeasure.RoundingRule;
            UnitOfMeasure = productUnitOfMeasure.UnitOfMeasure;
            UnitOfMeasureDisplay = translationLocalizer.Translate(Core.Interfaces.EnumTypes.TranslationDictionarySource.UnitOfMeasure, productUnitOfMeasure.UnitOfMeasure);
        }

        /// <summary>
        /// Set only by the record-based constructor; the product-based constructor leaves it at its
        /// default.
        /// </summary>
        public System.Guid ProductUnitOfMeasureId { get; set; }
        public string UnitOfMeasure { get; set; }
        public string UnitOfMeasureDisplay { get; set; }
        public string Description { get; set; }
        public decimal QtyPerBaseUnitOfMeasure { get; set; }
        public string RoundingRule { get; set; }
        public bool IsDefault { get; set; }
        public AvailabilityDto Availability { get; set; }
    }
}
