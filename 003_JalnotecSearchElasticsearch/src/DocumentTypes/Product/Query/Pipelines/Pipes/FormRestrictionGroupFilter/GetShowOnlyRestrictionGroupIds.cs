/*
 * Collects into ShowOnlyRestrictionGroupIds the ids of website restriction groups with display
 * type ShowOnly that also apply to the current customer. It follows the same pattern as the Show
 * and Hide pipes, differing only in the display type it matches and the list it fills.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
    using Jalnotec.Core.Interfaces.Data;
    
    public sealed class GetShowOnlyRestrictionGroupIds : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        public int Order
        {
            get { return 600; }
        }

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // An empty customer set means no ShowOnly group applies, and the list is left
            // unchanged.
            if (!result.CustomerRestrictionGroupIds.Any())
            {
                return result;
            }

            var showOnlyRestrictionGroupIds = result.WebsiteRestrictionGroups
                .Where(o => o.Value == RestrictionGroup.RestrictionGroupDisplayType.ShowOnly.ToString() && result.CustomerRestrictionGroupIds.Contains(o.Key))
                .Select(o => o.Key)
                .Distinct();

            foreach (var showOnlyRestrictionGroupId in showOnlyRestrictionGroupIds)
            {
                // The Contains check keeps the list free of duplicates if it already holds ids
                // when this pipe runs.
                if (!result.ShowOnlyRestrictionGroupIds.Contains(showOnlyRestrictionGroupId))
                {
                    result.ShowOnlyRestrictionGroupIds.Add(showOnlyRestrictionGroupId);
                }
            }

            return result;
        }
    }
}
