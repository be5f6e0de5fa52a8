using System;
using System.Collections.Generic;

namespace Jalnotec.Core.Plugins.Search.Dtos
{
    /// <summary>
    /// One attribute facet and its values. AttributeValueFacets may be null.
    /// </summary>
    public class AttributeTypeFacetDto
    {
        public Guid AttributeTypeId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The translated name, which the product search's TranslateAttributes step fills.
        /// </summary>
        public string NameDisplay { get; set; }

        public int SortOrder { get; set; }

        public bool IsAutoTypeFacet { get; set; }

        public List<AttributeValueFacetDto> AttributeValueFacets{ get; set; }
    }
}
