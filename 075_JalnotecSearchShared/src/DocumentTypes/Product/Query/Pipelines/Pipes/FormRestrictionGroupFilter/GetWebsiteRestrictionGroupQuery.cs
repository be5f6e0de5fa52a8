/*
 * Stores the active restriction groups of the current website, read through the typed restriction
 * group repository, as a query on the result that later pipes project and filter.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class GetWebsiteRestrictionGroupQuery : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        public int Order => 300;

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // GetWebsiteRestrictionGroups (Order 400) and GetCustomerRestrictionGroupIds (Order
            // 500) both read this query, so it must be set first.
            result.WebsiteRestrictionGroupQuery = unitOfWork.GetTypedRepository<IRestrictionGroupRepository>().GetActiveRestrictionGroupsAsNoTracking(parameter.SiteContext.WebsiteDto.Id);

            return result;
        }
    }
}
