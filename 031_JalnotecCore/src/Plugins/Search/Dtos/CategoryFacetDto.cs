using System;
using System.Collections.Generic;

namespace Jalnotec.Core.Plugins.Search.Dtos
{
    /// <summary>
    /// One category facet. Depth gives its level in the category tree.
    /// </summary>
    public class CategoryFacetDto
    {
        public Guid CategoryId { get; set; }

        public string ShortDescription { get; set; }

        public int Count { get; set; }

        public int SortOrder { get; set; }

        public int Depth { get; set; }

        public bool Selected { get; set; }

        /// <summary>
        /// The facets of its subcategories; the search's facets come as one flat list, so it is empty there.
        /// </summary>
        public List<CategoryFacetDto> SubCategoryDtos { get; set; } = new List<CategoryFacetDto>();
    }
}
