/*
 * Carries one variant trait in API responses: its name, its unselected placeholder value and its
 * display and swatch settings. Its values are held as TraitValueModel copies. The parameterless
 * constructor leaves TraitValues null.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Catalog.Services.V2.Dtos.Product;

    public class VariantTraitModel
    {
        public VariantTraitModel()
        {
        }

        public VariantTraitModel(VariantTraitDto productVariantTraitDto)
        {
            this.Id = productVariantTraitDto.Id;
            this.Name = productVariantTraitDto.Name;
            this.NameDisplay = productVariantTraitDto.NameDisplay;
            this.UnselectedValue = productVariantTraitDto.UnselectedValue;
            this.DisplayType = productVariantTraitDto.DisplayType;
            this.NumberOfSwatchesVisible = productVariantTraitDto.NumberOfSwatchesVisible;
            this.DisplayTextWithSwatch = productVariantTraitDto.DisplayTextWithSwatch;
            this.SortOrder = productVariantTraitDto.SortOrder;
            // Values are projected in the DTO's order and are not re-sorted by SortOrder. The
            // backing array makes TraitValues fixed-size, so calling Add on it throws
            // NotSupportedException.
            this.TraitValues = productVariantTraitDto.ProductTraitValues.Select(o => new TraitValueModel(o)).ToArray();
        }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public string NameDisplay { get; set; }

        public string UnselectedValue { get; set; }

        public string DisplayType { get; set; }

        public int NumberOfSwatchesVisible { get; set; }

        public bool DisplayTextWithSwatch { get; set; }

        public int SortOrder { get; set; }

        public ICollection<TraitValueModel> TraitValues { get; set; }
    }
}
