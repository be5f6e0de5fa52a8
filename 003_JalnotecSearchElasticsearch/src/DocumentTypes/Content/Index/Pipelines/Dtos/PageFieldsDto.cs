/*
 * Pairs one ContentItemField with the integer content key of its page.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Index.Pipelines.Dtos
{
    public class PageFieldsDto
    {
        public ContentItemField Field { get; set; }
        public int PageContentKey { get; set; }
    }
}
