/*
 * Chooses the ship via for a punch-out order and keeps the session's fulfillment method in step
 * with it. The ship via comes from a ShipVia extrinsic on the request when that value matches a
 * ShipVia row's ERP ship code. Otherwise it falls back to the ship code of the order's Customer. A
 * pickup ship via switches the session to PickUp and any other ship via switches it to Ship. If
 * neither lookup matches, the order's ship via and the session are left as they were, and the
 * finished message is added either way.
 */
using System;
using System.Linq;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Customers.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateOrderRequestCustomerOrder
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class PopulateShipVia : IPipe<CreateOrderRequestCustomerOrderParameter, CreateOrderRequestCustomerOrderResult>
    {
        /// <summary>
        /// This is lazy so the session service is resolved only when a session update is actually
        /// needed.
        /// </summary>
        private readonly Lazy<Jalnotec.Account.Services.ISessionService> sessionService;

        public int Order => 400;

        public PopulateShipVia(Lazy<Jalnotec.Account.Services.ISessionService> sessionService) => this.sessionService = sessionService;

        public CreateOrderRequestCustomerOrderResult Execute(IUnitOfWork unitOfWork, CreateOrderRequestCustomerOrderParameter parameter, CreateOrderRequestCustomerOrderResult result)
        {
            // The ?? falls back to the bill-to lookup in three cases: the extrinsic is missing, it
            // is blank, or it names a code that no ShipVia row has.
            var shipVia = GetShipViaFromExtrinsic(unitOfWork, parameter.PunchOutOrderRequest) ?? GetShipViaFromBillTo(unitOfWork, result.CustomerOrder);
            if (shipVia != null)
            {
                result.CustomerOrder.ShipVia = shipVia;
                result.CustomerOrder.ShipViaId = shipVia.Id;
                // This check and the !IsPickup check below are exclusive, so exactly one of the
                // two session branches can run.
                if (shipVia.IsPickup)
                {
                    // Comparing first skips UpdateSession when the session already holds the
                    // target fulfillment method.
                    if (SiteContext.Current.FulfillmentMethod != FulfillmentMethod.PickUp.ToString())
                    {
                        this.sessionService.Value.UpdateSession(new UpdateSessionParameter
                        {
                            FulfillmentMethod = FulfillmentMethod.PickUp.ToString(),
                        });
                    }
                }

                if (!shipVia.IsPickup)
                {
                    if (SiteContext.Current.FulfillmentMethod != FulfillmentMethod.Ship.ToString())
                    {
                        this.sessionService.Value.UpdateSession(new UpdateSessionParameter
                        {
                            FulfillmentMethod = FulfillmentMethod.Ship.ToString(),
                        });
                    }
                }
            }
            parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage { PunchOutOrderRequest = parameter.PunchOutOrderRequest, ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(), Message = "Finished processing ship via." });

            return result;
        }

        private static ShipVia GetShipViaFromExtrinsic(IUnitOfWork unitOfWork, PunchOutOrderRequest punchOutOrderRequest)
        {
            // The extrinsic name match ignores case, and only the first match is used.
            // Whitespace-only values are treated as absent.
            var extrinsicShipVia = punchOutOrderRequest.PunchOutOrderRequestExtrinsics.FirstOrDefault(o => o.Name.Equals("ShipVia", System.StringComparison.OrdinalIgnoreCase));
            if (!string.IsNullOrWhiteSpace(extrinsicShipVia?.Value))
            {
                return unitOfWork.GetRepository<ShipVia>().GetTable().FirstOrDefault(o => o.ErpShipCode.Equals(extrinsicShipVia.Value));
            }

            return null;
        }

        /// <summary>
        /// This dereferences customerOrder.Customer without a null check, so the order's Customer
        /// must be set before this pipe (Order 400) runs.
        /// </summary>
        private static ShipVia GetShipViaFromBillTo(IUnitOfWork unitOfWork, CustomerOrder customerOrder) => unitOfWork.GetRepository<ShipVia>().GetTable().FirstOrDefault(o => o.ErpShipCode.Equals(customerOrder.Customer.ShipCode));
    }
}
