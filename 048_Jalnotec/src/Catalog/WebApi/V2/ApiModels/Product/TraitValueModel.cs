/*
 * Carries one trait value in API responses, copied field by field from a TraitValueDto. It
 * includes the swatch type and its image or colour value. The parameterless constructor leaves
 * every property at its default.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System;
    using Jalnotec.Catalog.Services.V2.Dtos.Product;

    public class TraitValueModel
    {
        public TraitValueModel()
        {
        }

        /// <summary>
        /// All eight properties are copied without conversion, and a null dto throws a
        /// NullReferenceException.
        /// </summary>
        public TraitValueModel(TraitValueDto traitValueDto)
        {
            this.Id = traitValueDto.Id;
            this.Value = traitValueDto.Value;
            this.ValueDisplay = traitValueDto.ValueDisplay;
            this.IsDefault = traitValueDto.IsDefault;
            this.SortOrder = traitValueDto.SortOrder;
            this.SwatchType = traitValueDto.SwatchType;
            this.SwatchImageValue = traitValueDto.SwatchImageValue;
            this.SwatchColorValue = traitValueDto.SwatchColorValue;
        }

        public Guid Id { get; set; }

        public string Value { get; set; }

        public string ValueDisplay { get; set; }

        public int SortOrder { get; set; }

        public bool IsDefault { get; set; }

        public string SwatchType { get; set; }

        public string SwatchImageValue { get; set; }

        public string SwatchColorValue { get; set; }
    }
}
