/*
 * Copies the remaining header fields of the punch-out order request onto the customer order: PO
 * number, comments, ship-partial flag, bill-to and ship-to emails, and order date. Emails are
 * merged into comma-separated lists without adding an address that is already present. A date that
 * fails to parse leaves the order's value unchanged. An info message is appended to the request
 * when done.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using System.Globalization;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateOrderRequestCustomerOrder;

public sealed class PopulateAdditionalValues : IPipe<CreateOrderRequestCustomerOrderParameter, CreateOrderRequestCustomerOrderResult>
{
    public int Order => 600;
    
    public CreateOrderRequestCustomerOrderResult Execute(IUnitOfWork unitOfWork, CreateOrderRequestCustomerOrderParameter parameter, CreateOrderRequestCustomerOrderResult result)
    {
        result.CustomerOrder.CustomerPO = parameter.PunchOutOrderRequest.CustomerPo;
        // Appended rather than assigned, so notes already on a reused session order are kept.
        result.CustomerOrder.Notes += parameter.PunchOutOrderRequest.Comments;

        // A missing or non-boolean value parses as false, which sets ShipPartial to true. Only
        // "true" (in any case) turns partial shipping off.
        bool.TryParse(parameter.PunchOutOrderRequest.ShipComplete, out var shipComplete);
        result.CustomerOrder.ShipPartial = !shipComplete;

        if (!parameter.PunchOutOrderRequest.BillToEmail.IsBlank() && !result.CustomerOrder.BTEmail.Contains(parameter.PunchOutOrderRequest.BillToEmail))
        {
            result.CustomerOrder.BTEmail += (result.CustomerOrder.BTEmail.IsBlank() ? string.Empty : ",") + parameter.PunchOutOrderRequest.BillToEmail;
        }

        if (!parameter.PunchOutOrderRequest.ShipToEmail.IsBlank() && !result.CustomerOrder.STEmail.Contains(parameter.PunchOutOrderRequest.ShipToEmail))
        {
            result.CustomerOrder.STEmail += (result.CustomerOrder.STEmail.IsBlank() ? string.Empty : ",") + parameter.PunchOutOrderRequest.ShipToEmail;
        }

        // Parsing uses the invariant culture with RoundtripKind, so an ISO 8601 timestamp keeps
        // its offset. Text that does not parse leaves OrderDate as it was.
        if (DateTimeOffset.TryParse(parameter.PunchOutOrderRequest.OrderDate, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var orderDate))
        {
            result.CustomerOrder.OrderDate = orderDate;
        }
        
        var punchOutOrderRequestMessage = new PunchOutOrderRequestMessage
        {
            PunchOutOrderRequest = parameter.PunchOutOrderRequest,
            ValidationMessageType = Enums.PunchOutOrderRequestMessageType.Info.ToString(),
            Message = "Finished processing additional values.",
        };

        parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(punchOutOrderRequestMessage);

        return result;
    }
}
