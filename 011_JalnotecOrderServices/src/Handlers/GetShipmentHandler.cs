/*
 * Fetches one shipment by its shipment number, with its packages loaded, and puts its DTO on the
 * result, or stops the chain with a shipment-not-found error.
 */
namespace Jalnotec.Order.Services.Handlers
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Order.Services.Handlers.Interfaces;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    [DependencyName("GetShipmentHandler")]
    public class GetShipmentHandler : HandlerBase<GetShipmentParameter, GetShipmentResult>
    {
        protected readonly IShipmentHelper ShipmentHelper;

        public GetShipmentHandler(IShipmentHelper shipmentHelper)
        {
            this.ShipmentHelper = shipmentHelper;
        }

        public override int Order
        {
            get { return 500; }
        }

        public override GetShipmentResult Execute(IUnitOfWork unitOfWork, GetShipmentParameter parameter, GetShipmentResult result)
        {
            // SingleOrDefault returns null when no shipment has the number and throws when more
            // than one does.
            var shipment = unitOfWork.GetRepository<Shipment>().GetTable()
                                     .Expand((Shipment s) => s.ShipmentPackages)
                                     .SingleOrDefault((Shipment s) => s.ShipmentNumber == parameter.ShipmentNumber);

            if (shipment == null)
            {
                // The error result is returned directly, so later handlers do not run for an
                // unknown shipment number.
                return this.CreateErrorServiceResult(result, SubCode.OrderServiceShipmentNotFound, null);
            }

            result.Shipment = this.ShipmentHelper.MapShipmentToShipmentDto(shipment);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
