/*
 * Copies a variant child's trait value into an API model: its ID, owning style trait ID, raw value
 * and display value.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System;
    using Jalnotec.Catalog.Services.V2.Dtos.Product;

    public class ChildTraitValueModel
    {
        public ChildTraitValueModel()
        {
        }

        public ChildTraitValueModel(ChildTraitValueDto childTraitValueDto)
        {
            this.Id = childTraitValueDto.Id;
            // StyleTraitId ties this value to the style trait it belongs to.
            this.StyleTraitId = childTraitValueDto.StyleTraitId;
            this.Value = childTraitValueDto.Value;
            this.ValueDisplay = childTraitValueDto.ValueDisplay;
        }

        public Guid Id { get; set; }

        public Guid StyleTraitId { get; set; }

        public string Value { get; set; }

        public string ValueDisplay { get; set; }
    }
}
