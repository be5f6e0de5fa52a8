/*
 * Pipeline result filled by the GetIndexableContentItems pipes: one query over indexable content
 * items and one over page versions.
 */
using System.Linq;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Results
{
    public class GetIndexableContentItemsResult : PipeResultBase
    {
        public IQueryable<SearchIndexableContentItem> IndexableContentItems { get; set; }

        public IQueryable<PageVersion> IndexablePages { get; set; }
    }
}
