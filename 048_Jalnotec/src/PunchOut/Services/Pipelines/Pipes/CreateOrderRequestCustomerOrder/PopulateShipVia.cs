/*
 * Chooses the shipping method for the order and keeps the session's fulfillment method in step
 * with it. A ShipVia extrinsic on the request, matched by ERP ship code, takes precedence. If
 * there is none, or no ShipVia matches it, the bill-to customer's ShipViaId is used, or failing
 * that its ShipCode. A ship via that is found is set on the order, and the session is switched to
 * pickup or ship when the current site context disagrees. The info message is added whether or not
 * a ship via was found.
 */
using System;
using System.Linq;
using Jalnotec.Account.Services;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateOrderRequestCustomerOrder;

public sealed class PopulateShipVia : IPipe<CreateOrderRequestCustomerOrderParameter, CreateOrderRequestCustomerOrderResult>
{
    /// <summary>
    /// Lazy, so the session service is only resolved when the fulfillment method actually has to
    /// change.
    /// </summary>
    private readonly Lazy<ISessionService> sessionService;

    public PopulateShipVia(Lazy<ISessionService> sessionService)
    {
        this.sessionService = sessionService;
    }

    public int Order => 400;
    
    public CreateOrderRequestCustomerOrderResult Execute(IUnitOfWork unitOfWork, CreateOrderRequestCustomerOrderParameter parameter, CreateOrderRequestCustomerOrderResult result)
    {
        // The fallback also applies when an extrinsic is present but names an unknown code,
        // because that lookup then returns null.
        var shipVia = GetShipViaFromExtrinsic(unitOfWork, parameter.PunchOutOrderRequest)
                      ?? GetShipViaFromBillTo(unitOfWork, result.CustomerOrder);

        if (shipVia is not null)
        {
            result.CustomerOrder.ShipVia = shipVia;
            result.CustomerOrder.ShipViaId = shipVia.Id;

            // Example: a pickup ship via while the context holds "Ship" updates the session to
            // PickUp. If the context already matches, the session is left alone. The two
            // conditions exclude each other, so at most one update runs.
            if (shipVia.IsPickup && SiteContext.Current.FulfillmentMethod != FulfillmentMethod.PickUp.ToString())
            {
                var updateSessionParameter = new UpdateSessionParameter {FulfillmentMethod = FulfillmentMethod.PickUp.ToString()};
                this.sessionService.Value.UpdateSession(updateSessionParameter);
            }

            if (!shipVia.IsPickup && SiteContext.Current.FulfillmentMethod != FulfillmentMethod.Ship.ToString())
            {
                var updateSessionParameter = new UpdateSessionParameter { FulfillmentMethod = FulfillmentMethod.Ship.ToString() };
                this.sessionService.Value.UpdateSession(updateSessionParameter);
            }
        }

        var punchOutOrderRequestMessage = new PunchOutOrderRequestMessage
        {
            PunchOutOrderRequest = parameter.PunchOutOrderRequest,
            ValidationMessageType = Enums.PunchOutOrderRequestMessageType.Info.ToString(),
            Message = "Finished processing ship via.",
        };

        parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(punchOutOrderRequestMessage);

        return result;
    }

    private static ShipVia? GetShipViaFromExtrinsic(IUnitOfWork unitOfWork, PunchOutOrderRequest punchOutOrderRequest)
    {
        var extrinsicShipVia = punchOutOrderRequest.PunchOutOrderRequestExtrinsics.FirstOrDefault(o => o.Name.Equals("ShipVia", StringComparison.OrdinalIgnoreCase));

        // False when the extrinsic is missing (the ?? default) or its value is blank, so only a
        // non-blank value triggers a query.
        if (!extrinsicShipVia?.Value.IsBlank() ?? false)
        {
            // ErpShipCode is compared by exact string equality, and the first matching row is
            // taken.
            return unitOfWork.GetRepository<ShipVia>().GetTable().FirstOrDefault(o => o.ErpShipCode.Equals(extrinsicShipVia.Value));
        }

        return null;
    }
    
    /// <summary>
    /// Relies on CustomerOrder.Customer already being set when this pipe runs.
    /// </summary>
    private static ShipVia GetShipViaFromBillTo(IUnitOfWork unitOfWork, CustomerOrder customerOrder)
    {
        if (customerOrder.Customer.ShipViaId.HasValue)
        {
            return unitOfWork.GetRepository<ShipVia>().GetTable().FirstOrDefault(o => o.Id == customerOrder.Customer.ShipViaId);
        }

        // Reached only when the customer has no ShipViaId. It can return null when no ship code
        // matches, and in that case the order's ship via is left unchanged.
        return unitOfWork.GetRepository<ShipVia>().GetTable().FirstOrDefault(o => o.ErpShipCode.Equals(customerOrder.Customer.ShipCode));
    }
}
