/*
 * Gathers one autocomplete response grouped into categories, products, content and brands, each
 * starting as an empty list so items can be added without null checks, plus a brand search result
 * that starts null.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System.Collections.Generic;

    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    public class GetAutocompleteResult : ResultBase
    {
        /// <summary>
        /// Defaults to true, so products are allowed unless something sets this to false.
        /// </summary>
        public bool CanSeeProducts { get; set; } = true;

        public List<GetAutocompleteItemResult> Categories { get; set; } = new List<GetAutocompleteItemResult>();

        public List<GetProductAutocompleteItemResult> Products { get; set; } = new List<GetProductAutocompleteItemResult>();

        public List<GetAutocompleteItemResult> Content { get; set; } = new List<GetAutocompleteItemResult>();

        public List<GetBrandAutocompleteItemResult> Brands { get; set; } = new List<GetBrandAutocompleteItemResult>();

        public BrandSearchResult BrandSearchResult { get; set; }
    }
}
