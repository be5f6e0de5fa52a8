/*
 * Carries the website ids and the moment that the indexable-categories query filters by: a
 * category qualifies only when its website is listed and it is active at ActiveOn.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines.Parameters
{
    using System;
    using System.Collections.Generic;

    using Jalnotec.Core.Plugins.Pipelines;

    public class GetIndexableCategoriesParameter : PipeParameterBase
    {
        public GetIndexableCategoriesParameter(List<Guid> activeWebsiteIds, DateTimeOffset activeOn)
        {
            this.ActiveWebsiteIds = activeWebsiteIds;
            this.ActiveOn = activeOn;
        }

        public List<Guid> ActiveWebsiteIds { get; set; }

        public DateTimeOffset ActiveOn { get; set; }
    }
}
