/*
 * Autocomplete entry for a brand, adding an optional product line name and identifier.
 */
using System;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class BrandAutocompleteModel : AutocompleteItemModel
    {
        public string ProductLineName { get; set; }
        public Guid? ProductLineId { get; set; }
    }
}
