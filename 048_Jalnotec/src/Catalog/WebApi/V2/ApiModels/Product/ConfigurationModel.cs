/*
 * Holds a product's configuration sections, whether every section has a default selection, and
 * whether the product is a kit.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    public class ConfigurationModel
    {
        public bool HasDefaults { get; set; }

        public bool IsKit { get; set; }

        public ICollection<ConfigSectionModel> ConfigSections { get; set; } = new List<ConfigSectionModel>();
    }
}
