/*
 * Builds the view of one kit section from the section entity and a shared pool of options, keeping
 * only the options that belong to this section. When product data is supplied, the label goes
 * through the translation entry keyed by the section Id; otherwise the section's own label is
 * used. Each kept option becomes a SectionOptionDto that receives the same product data, so
 * sections and options come from one translation source.
 */
namespace Jalnotec.Catalog.Services.V2.Dtos.Product
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Catalog.Services.V2.Utilities;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Repositories.Results;
    using Jalnotec.Public.Core.Extensions;

    /// <inheritdoc cref="IProductKitSection" />
    public class ConfigSectionDto : IProductKitSection
    {
        /// <summary>
        /// Leaves every property at its default for use by derived types.
        /// </summary>
        protected ConfigSectionDto()
        {
        }

        /// <summary>
        /// Passes null product data, so Label is the section's raw label and every option DTO also
        /// gets null data.
        /// </summary>
        public ConfigSectionDto(ProductKitSection productKitSection, IEnumerable<ProductKitSectionOption> productKitSectionOptions)
            : this(productKitSection, productKitSectionOptions, null)
        {
        }

        public ConfigSectionDto(ProductKitSection productKitSection, IEnumerable<ProductKitSectionOption> productKitSectionOptions, GetProductDataResult getProductDataResult)
        {
            Id = productKitSection.Id;
            ProductId = productKitSection.ProductId;
            SectionName = productKitSection.SectionName;
            // With product data, the entry for this section Id is looked up with null as the
            // default and handed to GetTranslation along with the section and a Label selector.
            Label = getProductDataResult != null
                ? getProductDataResult.TranslationProperties.NullableGetValueOrDefault(productKitSection.Id, null).GetTranslation(productKitSection, o => o.Label)
                : productKitSection.Label;
            SortOrder = productKitSection.SortOrder;
            // The option pool may hold options of other sections, so it is filtered by section Id
            // and must not be null, because Where throws on null. Options with SortOrder 1 named
            // "B" and "A" come out as A then B.
            ProductKitSectionOptions = productKitSectionOptions
                .Where(o => o.ProductKitSectionId == productKitSection.Id)
                .OrderBy(o => o.SortOrder)
                .ThenBy(o => o.Name)
                .Select(o => new SectionOptionDto(o, getProductDataResult))
                .ToArray();
        }

        public Guid Id { get; set; }

        public Guid ProductId { get; set; }

        public string SectionName { get; set; }

        public string Label { get; set; }

        public int SortOrder { get; set; }
    
        public ICollection<SectionOptionDto> ProductKitSectionOptions { get; set; }
    }
}
