/*
 * Collects the ids of website restriction groups whose display type is Hide and that apply to the
 * current customer into HideRestrictionGroupIds, which FormHideSubFilter turns into exclusion
 * terms.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
    using Jalnotec.Core.Interfaces.Data;
    
    public sealed class GetHideRestrictionGroupIds : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        public int Order
        {
            get { return 800; }
        }

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // Without customer groups no Hide group can apply, so the list stays as it was.
            if (!result.CustomerRestrictionGroupIds.Any())
            {
                return result;
            }

            // WebsiteRestrictionGroups maps each group id to its display type as a string, so the
            // enum is compared by name; for example, {A: Hide, B: Show} with customer ids {A, B}
            // yields A.
            var hideRestrictionGroupIds = result.WebsiteRestrictionGroups
                .Where(o => o.Value == RestrictionGroup.RestrictionGroupDisplayType.Hide.ToString() && result.CustomerRestrictionGroupIds.Contains(o.Key))
                .Select(o => o.Key)
                .Distinct();

            foreach (var hideRestrictionGroupId in hideRestrictionGroupIds)
            {
                if (!result.HideRestrictionGroupIds.Contains(hideRestrictionGroupId))
                {
                    result.HideRestrictionGroupIds.Add(hideRestrictionGroupId);
                }
            }

            return result;
        }
    }
}
