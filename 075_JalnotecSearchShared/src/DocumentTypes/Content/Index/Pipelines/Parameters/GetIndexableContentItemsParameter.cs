/*
 * Input for gathering indexable content items: the website ids to cover and the moment, ActiveOn,
 * at which items are judged active. Both values are stored exactly as passed, without checks.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Parameters
{
    public class GetIndexableContentItemsParameter : PipeParameterBase
    {
        public GetIndexableContentItemsParameter(List<Guid> activeWebsiteIds, DateTimeOffset activeOn)
        {
            ActiveWebsiteIds = activeWebsiteIds;
            ActiveOn = activeOn;
        }

        public List<Guid> ActiveWebsiteIds { get; set; }

        public DateTimeOffset ActiveOn { get; set; }
    }
}
