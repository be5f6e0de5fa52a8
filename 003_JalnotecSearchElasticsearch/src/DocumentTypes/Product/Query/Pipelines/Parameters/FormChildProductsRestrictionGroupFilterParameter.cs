/*
 * Carries the inputs that every pipe of the child-product restriction group pipeline reads. The
 * site context supplies the BillTo and ShipTo ids for the per-request cache key. The query builder
 * makes each sub-filter, and the three id sets feed the show-only, show and hide sub-filters.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters
{
    public class FormChildProductsRestrictionGroupFilterParameter : PipeParameterBase
    {
        public FormChildProductsRestrictionGroupFilterParameter(ISiteContext siteContext, IElasticsearchQueryBuilder elasticsearchQueryBuilder, Dictionary<Guid, string> websiteRestrictionGroups, HashSet<Guid> showOnlyRestrictionGroupIds, HashSet<Guid> showRestrictionGroupIds, HashSet<Guid> hideRestrictionGroupIds)
        {
            SiteContext = siteContext;
            ElasticsearchQueryBuilder = elasticsearchQueryBuilder;
            WebsiteRestrictionGroups = websiteRestrictionGroups;
            ShowOnlyRestrictionGroupIds = showOnlyRestrictionGroupIds;
            ShowRestrictionGroupIds = showRestrictionGroupIds;
            HideRestrictionGroupIds = hideRestrictionGroupIds;
        }

        public ISiteContext SiteContext { get; set; }

        public IElasticsearchQueryBuilder ElasticsearchQueryBuilder { get; set; }

        /// <summary>
        /// The shown pipes read only whether this is empty: when it is, the default visibility
        /// filter becomes the final filter.
        /// </summary>
        public Dictionary<Guid, string> WebsiteRestrictionGroups { get; set; }

        /// <summary>
        /// The pipes call Any() on this set and on the show and hide sets, so none of them may be
        /// null, though any may be empty.
        /// </summary>
        public HashSet<Guid> ShowOnlyRestrictionGroupIds { get; set; }

        public HashSet<Guid> ShowRestrictionGroupIds { get; set; }

        public HashSet<Guid> HideRestrictionGroupIds { get; set; }
    }
}
