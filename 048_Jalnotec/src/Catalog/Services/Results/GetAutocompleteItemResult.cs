/*
 * Describes one autocomplete entry by an optional id, title, subtitle, image and URL; the product
 * and brand item results extend it.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System;
    using Jalnotec.Core.Services;

    public class GetAutocompleteItemResult : ResultBase
    {
        public Guid? Id { get; set; }

        public string Image { get; set; }

        public string Subtitle { get; set; }

        public string Title { get; set; }

        public string Url { get; set; }
    }
}
