/*
 * Request options for autocomplete: the query text plus per-section switches. The category,
 * content, product and brand switches default to on, and SpireContent defaults to off.
 */
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class AutocompleteParameter : BaseParameter
    {
        public string Query { get; set; }

        public bool CategoryEnabled { get; set; } = true;

        public bool ContentEnabled { get; set; } = true;

        public bool ProductEnabled { get; set; } = true;

        public bool BrandEnabled { get; set; } = true;

        public bool SpireContent { get; set; }
    }
}
