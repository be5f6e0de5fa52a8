/*
 * Reads an optional RequestedShipDate extrinsic and, when its value parses, sets the order's
 * requested ship date. The name is matched ignoring case, and the first match wins.
 */
using System;
using System.Globalization;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateOrderRequestCustomerOrder;

public sealed class PopulateRequestedShipDate : IPipe<CreateOrderRequestCustomerOrderParameter, CreateOrderRequestCustomerOrderResult>
{
    public int Order => 500;
    
    public CreateOrderRequestCustomerOrderResult Execute(IUnitOfWork unitOfWork, CreateOrderRequestCustomerOrderParameter parameter, CreateOrderRequestCustomerOrderResult result)
    {
        var requestedShipDateExtrinsic = parameter.PunchOutOrderRequest.PunchOutOrderRequestExtrinsics.FirstOrDefault(o => o.Name.Equals("RequestedShipDate", StringComparison.OrdinalIgnoreCase));

        // If the extrinsic is missing or its value is blank, the pipe returns at once without
        // adding any message.
        if (requestedShipDateExtrinsic?.Value.IsBlank() ?? true)
        {
            return result;
        }

        // A null format provider means the current culture parses the text, unlike the invariant
        // culture used for OrderDate. An unparsable value is skipped, but the info message below
        // is still added.
        if (DateTimeOffset.TryParse(requestedShipDateExtrinsic.Value, null, DateTimeStyles.RoundtripKind, out var requestedShipDate))
        {
            result.CustomerOrder.RequestedShipDate = requestedShipDate;
        }
        
        var punchOutOrderRequestMessage = new PunchOutOrderRequestMessage
        {
            PunchOutOrderRequest = parameter.PunchOutOrderRequest,
            ValidationMessageType = Enums.PunchOutOrderRequestMessageType.Info.ToString(),
            Message = "Finished processing requested ship date.",
        };

        parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(punchOutOrderRequestMessage);

        return result;
    }
}
