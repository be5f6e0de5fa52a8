/*
 * Pipeline parameter that holds a list of website ids and a DateTimeOffset, both set by the
 * constructor and replaceable afterwards. The list is stored as given, with no copy and no null
 * check.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Index.Pipelines.Parameters
{
    /// <summary>Pipeline parameter for Pipes.</summary>
    public class GetIndexableContentItemsParameter : PipeParameterBase
    {
        public GetIndexableContentItemsParameter(List<Guid> activeWebsiteIds, DateTimeOffset activeOn)
        {
            this.ActiveWebsiteIds = activeWebsiteIds;
            this.ActiveOn = activeOn;
        }

        public List<Guid> ActiveWebsiteIds { get; set; }

        public DateTimeOffset ActiveOn { get; set; }
    }
}
