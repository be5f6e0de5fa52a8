/*
 * Carries two deferred queries: the content items and the page versions to index.
 */
using System.Linq;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content.Index.Pipelines.Results
{
    public class GetHawksearchIndexableContentItemsResult : PipeResultBase
    {
        /// <summary>
        /// As an IQueryable, it runs only when enumerated.
        /// </summary>
        public IQueryable<SearchIndexableContentItem> IndexableContentItems { get; set; }

        public IQueryable<PageVersion> IndexablePages { get; set; }
    }
}
