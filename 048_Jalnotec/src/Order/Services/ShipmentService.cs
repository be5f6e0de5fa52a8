/*
 * Exposes shipment lookups, for a list and for a single shipment. Each method resolves the handler
 * registered for its parameter and result types and obtains a unit of work from the inherited
 * factory. It runs the handler with the parameter and a new empty result, then returns what the
 * handler gives back.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;

namespace Jalnotec.Order.Services
{
    public class ShipmentService : ServiceBase, IShipmentService
    {
        private readonly IHandlerFactory handlerFactory;

        public ShipmentService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.handlerFactory = handlerFactory;
        }

        [Transaction]
        public GetShipmentCollectionResult GetShipmentCollection(GetShipmentCollectionParameter parameter)
        {
            return handlerFactory.GetHandler<IHandler<GetShipmentCollectionParameter, GetShipmentCollectionResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetShipmentCollectionResult());
        }

        [Transaction]
        public GetShipmentResult GetShipment(GetShipmentParameter parameter)
        {
            return handlerFactory.GetHandler<IHandler<GetShipmentParameter, GetShipmentResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetShipmentResult());
        }
    }
}
