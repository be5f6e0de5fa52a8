/*
 * Stores on the result the repository's no-tracking query of the current website's active
 * restriction groups, which GetWebsiteRestrictionGroups turns into a map and
 * GetCustomerRestrictionGroupIds filters.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
    using Jalnotec.Core.Interfaces.Data;
    
    public sealed class GetWebsiteRestrictionGroupQuery : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        public int Order
        {
            get { return 300; }
        }

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // The website id is read here, so SiteContext.WebsiteDto must be set; the Order of 300
            // comes before both readers of this query (400 and 500).
            result.WebsiteRestrictionGroupQuery = unitOfWork.GetTypedRepository<IRestrictionGroupRepository>().GetActiveRestrictionGroupsAsNoTracking(parameter.SiteContext.WebsiteDto.Id);
            return result;
        }
    }
}
