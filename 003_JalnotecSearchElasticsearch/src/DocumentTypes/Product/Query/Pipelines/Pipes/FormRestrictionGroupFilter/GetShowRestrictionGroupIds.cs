/*
 * Collects into ShowRestrictionGroupIds the ids of website restriction groups whose stored display
 * type string equals Show and that are among the customer's groups.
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
    
    public sealed class GetShowRestrictionGroupIds : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        public int Order
        {
            get { return 700; }
        }

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // With no customer groups there is nothing to add, and the result returns unchanged.
            if (!result.CustomerRestrictionGroupIds.Any())
            {
                return result;
            }

            // Matching compares the enum name with the cached string; for example, groups {A:
            // Show, B: ShowOnly} with customer ids {A, B} yield only A.
            var showRestrictionGroupIds = result.WebsiteRestrictionGroups
                .Where(o => o.Value == RestrictionGroup.RestrictionGroupDisplayType.Show.ToString() && result.CustomerRestrictionGroupIds.Contains(o.Key))
                .Select(o => o.Key)
                .Distinct();

            foreach (var showRestrictionGroupId in showRestrictionGroupIds)
            {
                // Ids already present are skipped, so each id appears once.
                if (!result.ShowRestrictionGroupIds.Contains(showRestrictionGroupId))
                {
                    result.ShowRestrictionGroupIds.Add(showRestrictionGroupId);
                }
            }

            return result;
        }
    }
}
