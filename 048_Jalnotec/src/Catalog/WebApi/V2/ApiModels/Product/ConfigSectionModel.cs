/*
 * Copies a configuration section DTO into an API model, converting each of its
 * ProductKitSectionOptions into a SectionOptionModel.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Catalog.Services.V2.Dtos.Product;
    using Newtonsoft.Json;

    public class ConfigSectionModel
    {
        /// <summary>
        /// Leaves every property at its default so callers can fill them directly.
        /// </summary>
        public ConfigSectionModel()
        {
        }

        public ConfigSectionModel(ConfigSectionDto productKitSectionDto)
        {
            this.Id = productKitSectionDto.Id;
            this.SectionName = productKitSectionDto.SectionName;
            this.Label = productKitSectionDto.Label;
            this.SortOrder = productKitSectionDto.SortOrder;
            // The DTO's ProductKitSectionOptions becomes SectionOptions here, materialized with
            // ToArray in the DTO's order. A null option list makes Select throw
            // ArgumentNullException.
            this.SectionOptions = productKitSectionDto.ProductKitSectionOptions.Select(o => new SectionOptionModel(o)).ToArray();
        }

        public Guid Id { get; set; }

        public string SectionName { get; set; }

        public string Label { get; set; }

        public int SortOrder { get; set; }

        public ICollection<SectionOptionModel> SectionOptions { get; set; }
    }
}
