/*
 * Copies the pick-up warehouse and fulfillment method from the current site context into the
 * session result, whatever the sign-in state, then passes control to the next handler.
 */
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Account.Services.Handlers.GetSessionHandler
{
    [DependencyName("GetDeliveryInfo")]
    public sealed class GetDeliveryInfo : HandlerBase<GetSessionParameter, GetSessionResult>
    {
        public override int Order => 800;

        public override GetSessionResult Execute(IUnitOfWork unitOfWork, GetSessionParameter parameter, GetSessionResult result)
        {
            result.PickUpWarehouse = SiteContext.Current.PickUpWarehouseDto;
            result.FulfillmentMethod = SiteContext.Current.FulfillmentMethod;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
