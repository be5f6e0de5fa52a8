/*
 * Product autocomplete entry that extends the shared item with manufacturer and ERP numbers, a
 * name and a flag marking it as a customer override, brand name and page path, and an optional
 * style parent identifier.
 */
using System;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class ProductAutocompleteItemModel : AutocompleteItemModel
    {
        public string ManufacturerItemNumber { get; set; }
        public string Name { get; set; }
        public bool IsNameCustomerOverride { get; set; }
        public string ErpNumber { get; set; }
        public string BrandName { get; set; }
        public string BrandDetailPagePath { get; set; }
        public Guid? StyleParentId { get; set; }
    }
}
