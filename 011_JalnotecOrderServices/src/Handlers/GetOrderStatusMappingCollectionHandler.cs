/*
 * Returns every order status mapping as a list, with no filtering, for callers that need the whole
 * mapping table; it then continues the chain.
 */
namespace Jalnotec.Order.Services.Handlers
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    [DependencyName("GetOrderStatusMappingCollectionHandler")]
    public class GetOrderStatusMappingCollectionHandler : HandlerBase<GetOrderStatusMappingCollectionParameter, GetOrderStatusMappingCollectionResult>
    {
        public override int Order => 500;

        public override GetOrderStatusMappingCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderStatusMappingCollectionParameter parameter, GetOrderStatusMappingCollectionResult result)
        {
            // The rows are read without change tracking, so edits made to them are not saved
            // through this unit of work.
            result.OrderStatusMappings = unitOfWork.GetRepository<OrderStatusMapping>().GetTableAsNoTracking().ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
