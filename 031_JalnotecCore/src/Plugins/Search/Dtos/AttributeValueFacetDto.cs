/*
 * Carries one value within an attribute facet: its id, raw and display text, count, sort order and
 * whether it is selected.
 */
using System;

namespace Jalnotec.Core.Plugins.Search.Dtos
{
    public class AttributeValueFacetDto
    {
        public Guid AttributeValueId { get; set; }

        public string Value { get; set; }

        public string ValueDisplay { get; set; }

        public int Count { get; set; }

        public int SortOrder { get; set; }

        public bool Selected { get; set; }
    }
}
