/*
 * Rejects a ship-to lookup with NotFound when the caller gives no ShipToId and the site context
 * has no current ship-to. It runs at Order 500, before GetShipTo at 600, which keeps GetShipTo
 * from reading the Id of a missing context ship-to.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;

namespace Jalnotec.Customers.Services.Handlers.GetShipToHandler
{
    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<GetShipToParameter, GetShipToResult>
    {
        public override int Order => 500;

        public override GetShipToResult Execute(
          IUnitOfWork unitOfWork,
          GetShipToParameter parameter,
          GetShipToResult result)
        {
            if (!parameter.ShipToId.HasValue && SiteContext.Current.ShipTo == null)
                return CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Customer_ShipToNotFound);
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
