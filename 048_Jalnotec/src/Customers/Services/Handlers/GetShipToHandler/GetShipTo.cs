/*
 * Answers a single ship-to lookup by calling the ship-to collection service with Show All and
 * Create New excluded, which also excludes one-time entries, and then requires exactly one entry
 * back. ValidateContext, at Order 500, has already stopped the request when neither ShipToId nor a
 * context ship-to is present.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using System;
using System.Linq;

namespace Jalnotec.Customers.Services.Handlers.GetShipToHandler
{
    [DependencyName("GetShipTo")]
    public sealed class GetShipTo : HandlerBase<GetShipToParameter, GetShipToResult>
    {
        private ICustomerService customerService;

        public GetShipTo(ICustomerService customerService)
        {
            this.customerService = customerService;
        }

        public override int Order => 600;

        public override GetShipToResult Execute(
          IUnitOfWork unitOfWork,
          GetShipToParameter parameter,
          GetShipToResult result)
        {
            // The context ship-to is used only when no id is given.
            Guid shipToId = parameter.ShipToId ?? SiteContext.Current.ShipTo.Id;
            GetShipToCollectionResult shipToCollection = customerService.GetShipToCollection(new GetShipToCollectionParameter()
            {
                BillToId = parameter.BillToId,
                ShipToId = shipToId,
                GetValidation = parameter.GetValidation,
                ExcludeShowAll = true,
                ExcludeCreateNew = true
            });
            if (shipToCollection.ResultCode != ResultCode.Success)
                return CreateErrorServiceResult(result, shipToCollection.SubCode, shipToCollection.Message);
            // Zero entries, or more than one, is reported as not found rather than picking one.
            if (shipToCollection.GetShipToResults.Count != 1)
                return CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Customer_ShipToNotFound);
            // The collection's entry replaces the incoming result object. It carries its
            // Validation when GetValidation was set.
            result = shipToCollection.GetShipToResults.First();
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
