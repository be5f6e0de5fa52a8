/*
 * Collects the website's ShowOnly groups that apply to the current customer into
 * ShowOnlyRestrictionGroupIds, which FormShowOnlySubFilter later turns into a search query.
 * Matching compares the cached display-type string with the enum member name. For example, a group
 * stored with "ShowOnly" whose id is in CustomerRestrictionGroupIds is kept.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
    using System;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class GetShowOnlyRestrictionGroupIds : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        public int Order => 600;

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // Without customer groups nothing can qualify, so FormShowOnlySubFilter then sees an
            // empty list and forms no filter.
            if (!result.CustomerRestrictionGroupIds.Any())
            {
                return result;
            }

            var restrictionGroupIds = result.WebsiteRestrictionGroups.Where(o => o.Value == RestrictionGroup.RestrictionGroupDisplayType.ShowOnly.ToString())
                .Where(o => result.CustomerRestrictionGroupIds.Contains(o.Key))
                .Select(o => o.Key)
                .Distinct();

            foreach (var restrictionGroupId in restrictionGroupIds)
            {
                // Skipping ids that are already present keeps the list free of duplicates.
                if (!result.ShowOnlyRestrictionGroupIds.Contains(restrictionGroupId))
                {
                    result.ShowOnlyRestrictionGroupIds.Add(restrictionGroupId);
                }
            }

            return result;
        }
    }
}
