/*
 * Extends an autocomplete item with product fields: brand name and detail path, ERP and
 * manufacturer item numbers, name, a customer-override flag for the name and an optional style
 * parent id.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System;

    using Jalnotec.Core.Services;

    public class GetProductAutocompleteItemResult : GetAutocompleteItemResult
    {
        public string BrandDetailPagePath { get; set; }

        public string BrandName { get; set; }

        public string ErpNumber { get; set; }

        public bool IsNameCustomerOverride { get; set; }

        public string ManufacturerItemNumber { get; set; }

        public string Name { get; set; }

        public Guid? StyleParentId { get; set; }
    }
}
