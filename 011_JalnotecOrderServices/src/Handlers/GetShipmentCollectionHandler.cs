/*
 * Lists the shipments belonging to one order, found by its web or ERP order number, with their
 * packages loaded, sorted and paged, as DTOs built by the shipment helper.
 */
namespace Jalnotec.Order.Services.Handlers
{
    using System;
    using System.Linq;
    using Jalnotec.Common.DynamicLinq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Order.Services.Handlers.Interfaces;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    [DependencyName("GetShipmentCollectionHandler")]
    public class GetShipmentCollectionHandler : HandlerBase<GetShipmentCollectionParameter, GetShipmentCollectionResult>
    {
        protected readonly IShipmentHelper ShipmentHelper;

        public GetShipmentCollectionHandler(IShipmentHelper shipmentHelper)
        {
            this.ShipmentHelper = shipmentHelper;
        }

        public override int Order
        {
            get { return 500; }
        }

        public override GetShipmentCollectionResult Execute(IUnitOfWork unitOfWork, GetShipmentCollectionParameter parameter, GetShipmentCollectionResult result)
        {
            // The blank checks are done outside the query so that each number only takes part in
            // matching when it was supplied; with both blank no shipment matches and the list
            // comes back empty.
            var isWebOrderNumberEmpty = parameter.WebOrderNumber.IsBlank();
            var isErpOrderNumberEmpty = parameter.ErpOrderNumber.IsBlank();

            // && binds tighter than ||, so a shipment matches when either supplied number equals
            // its own, ignoring case; for example, a web number given with a blank ERP number
            // matches on the web number alone.
            IQueryable<Shipment> shipments =
                unitOfWork.GetRepository<Shipment>().GetTable()
                    .Expand((Shipment s) => s.ShipmentPackages)
                    .Where(s => !isWebOrderNumberEmpty && s.WebOrderNumber.Equals(parameter.WebOrderNumber, System.StringComparison.OrdinalIgnoreCase) 
                        || !isErpOrderNumberEmpty && s.ErpOrderNumber.Equals(parameter.ErpOrderNumber, System.StringComparison.OrdinalIgnoreCase));

            // Without a Sort string shipments come back ordered by ShipmentNumber; otherwise the
            // string is handed to the dynamic OrderBy as it is.
            shipments = parameter.Sort.IsBlank() ? shipments.OrderBy(s => s.ShipmentNumber) : shipments.OrderBy(parameter.Sort);
            result.ShipmentDtos = this.ApplyPaging(unitOfWork, parameter, result, shipments).Select(this.ShipmentHelper.MapShipmentToShipmentDto).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
