using System;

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
    }
}
