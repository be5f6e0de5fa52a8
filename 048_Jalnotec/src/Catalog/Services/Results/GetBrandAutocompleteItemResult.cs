/*
 * Extends an autocomplete item with an optional product line name and id for brand entries.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System;

    using Jalnotec.Core.Services;

    public class GetBrandAutocompleteItemResult : GetAutocompleteItemResult
    {
        public string ProductLineName { get; set; }

        public Guid? ProductLineId { get; set; }
    }
}
