/*
 * Pairs a page's content item with its fields for indexing; Fields starts as an empty list rather
 * than null.
 */
using System.Collections.Generic;
using Jalnotec.Data.Entities;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Index
{
    public class SearchIndexableContentItem
    {
        public ContentItem PageContentItem { get; set; }
        public IEnumerable<ContentItemField> Fields { get; set; } = new List<ContentItemField>();
    }
}
