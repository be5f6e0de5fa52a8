/*
 * Collects the website's Show groups that apply to the current customer into
 * ShowRestrictionGroupIds, using the id-to-display-type map and the customer set built by earlier
 * pipes.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class GetShowRestrictionGroupIds : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        public int Order => 700;

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // Returns early when no customer group was found, and leaves ShowRestrictionGroupIds
            // as it was.
            if (!result.CustomerRestrictionGroupIds.Any())
            {
                return result;
            }

            // The string comparison is exact and case-sensitive: only a display type stored as the
            // Show member name matches, not ShowOnly or Hide.
            var restrictionGroupIds = result.WebsiteRestrictionGroups.Where(o => o.Value == RestrictionGroup.RestrictionGroupDisplayType.Show.ToString())
                .Where(o => result.CustomerRestrictionGroupIds.Contains(o.Key))
                .Select(o => o.Key)
                .Distinct();

            foreach (var restrictionGroupId in restrictionGroupIds)
            {
                if (!result.ShowRestrictionGroupIds.Contains(restrictionGroupId))
                {
                    result.ShowRestrictionGroupIds.Add(restrictionGroupId);
                }
            }

            return result;
        }
    }
}
