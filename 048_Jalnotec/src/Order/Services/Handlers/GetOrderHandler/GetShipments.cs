/*
 * When shipments are requested, fetches the order's shipments through the shipment service using
 * its ERP and web order numbers, and stores the DTOs on the result. A failed lookup ends the chain
 * with the service's own sub code and message.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Order.Services.Parameters;
using System;
using Jalnotec.Order.Services.Results;
using Jalnotec.Order.Services;

namespace Jalnotec.Order.Services.Handlers.GetOrderHandler
{
    [DependencyName("GetShipments")]
    public sealed class GetShipments : HandlerBase<GetOrderParameter, GetOrderResult>
    {
        /// <summary>
        /// Lazy, so the shipment service is resolved only for requests that ask for shipments.
        /// </summary>
        private readonly Lazy<IShipmentService> shipmentService;

        public GetShipments(Lazy<IShipmentService> shipmentService)
        {
            this.shipmentService = shipmentService;
        }

        public override int Order => 1100;

        public override GetOrderResult Execute(IUnitOfWork unitOfWork, GetOrderParameter parameter, GetOrderResult result)
        {
            if (!parameter.GetShipments)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Both order numbers are passed as they are, and package lines are fetched only if the
            // caller asked for them.
            var collectionResult = this.shipmentService.Value.GetShipmentCollection(new GetShipmentCollectionParameter
            {
                ErpOrderNumber = result.OrderHistory.ErpOrderNumber,
                WebOrderNumber = result.OrderHistory.WebOrderNumber,
                GetShipmentPackageLines = parameter.GetShipmentPackageLines,
            });

            if (collectionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, collectionResult.SubCode, collectionResult.Message);
            }

            result.Shipments = collectionResult.ShipmentDtos;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
