/*
 * Reads a RequestedShipDate extrinsic from the punch-out order request. If its text parses as a
 * DateTimeOffset, the value is stored as the order's requested ship date.
 */
using System;
using System.Globalization;
using System.Linq;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Customers.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateOrderRequestCustomerOrder
{
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class PopulateRequestedShipDate : IPipe<CreateOrderRequestCustomerOrderParameter, CreateOrderRequestCustomerOrderResult>
    {
        public int Order => 500;

        public CreateOrderRequestCustomerOrderResult Execute(IUnitOfWork unitOfWork, CreateOrderRequestCustomerOrderParameter parameter, CreateOrderRequestCustomerOrderResult result)
        {
            // The name match ignores case. When there are duplicates, only the first matching
            // extrinsic is used.
            var extrinsicRequestedShipDate = parameter.PunchOutOrderRequest.PunchOutOrderRequestExtrinsics.FirstOrDefault(o => o.Name.Equals("RequestedShipDate", StringComparison.OrdinalIgnoreCase));
            // When the extrinsic is missing, the left side is null, and null != false is true. So
            // a missing value and a blank value both return early, and neither adds the finished
            // message.
            if (extrinsicRequestedShipDate?.Value.IsBlank() != false)
            {
                return result;
            }

            // A null format provider means the current culture's formats are used for parsing.
            // Text that fails to parse leaves RequestedShipDate unchanged but still gets the
            // finished message below.
            if (DateTimeOffset.TryParse(extrinsicRequestedShipDate.Value, null, DateTimeStyles.RoundtripKind, out var requestedShipDate))
            {
                result.CustomerOrder.RequestedShipDate = requestedShipDate;
            }

            parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage { PunchOutOrderRequest = parameter.PunchOutOrderRequest, ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(), Message = "Finished processing requested ship date." });

            return result;
        }
    }
}
