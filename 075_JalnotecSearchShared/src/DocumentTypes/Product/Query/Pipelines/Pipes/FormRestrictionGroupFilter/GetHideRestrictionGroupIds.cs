/*
 * Collects the website's Hide groups that also apply to the current customer into
 * HideRestrictionGroupIds. It reads the id-to-display-type map from GetWebsiteRestrictionGroups
 * and the customer set from GetCustomerRestrictionGroupIds, so it must run after both.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class GetHideRestrictionGroupIds : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        public int Order => 800;

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // An empty customer set means no group can match, so the list is left untouched.
            if (!result.CustomerRestrictionGroupIds.Any())
            {
                return result;
            }

            var restrictionGroupIds = result.WebsiteRestrictionGroups.Where(o => o.Value == RestrictionGroup.RestrictionGroupDisplayType.Hide.ToString())
                .Where(o => result.CustomerRestrictionGroupIds.Contains(o.Key))
                .Select(o => o.Key)
                .Distinct();

            foreach (var restrictionGroupId in restrictionGroupIds)
            {
                // The Contains check keeps the list free of duplicates even if it already held ids
                // before this pipe ran.
                if (!result.HideRestrictionGroupIds.Contains(restrictionGroupId))
                {
                    result.HideRestrictionGroupIds.Add(restrictionGroupId);
                }
            }

            return result;
        }
    }
}
