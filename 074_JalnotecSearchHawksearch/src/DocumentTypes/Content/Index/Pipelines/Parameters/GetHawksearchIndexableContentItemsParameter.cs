/*
 * Input for finding indexable content: which websites to include and the moment at which content
 * must be active.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content.Index.Pipelines.Parameters
{
    public class GetHawksearchIndexableContentItemsParameter : PipeParameterBase
    {
        /// <summary>
        /// The list is stored as given, not copied.
        /// </summary>
        public GetHawksearchIndexableContentItemsParameter(List<Guid> activeWebsiteIds, DateTimeOffset activeOn)
        {
            ActiveWebsiteIds = activeWebsiteIds;
            ActiveOn = activeOn;
        }

        public List<Guid> ActiveWebsiteIds { get; set; }

        public DateTimeOffset ActiveOn { get; set; }
    }
}
