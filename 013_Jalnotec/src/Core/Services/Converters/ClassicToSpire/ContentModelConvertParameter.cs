/*
 * Carries the content item being converted and the field rows from which its fields are selected.
 */
namespace Jalnotec.Core.Services.Converters.ClassicToSpire
{
    using System.Collections.Generic;

    using Jalnotec.Data.Entities;

    public class ContentModelConvertParameter
    {
        public ContentItem ContentItem { get; set; }

        public IList<ContentItemField> AllContentItemFields { get; set; }
    }
}
