/*
 * Turns one item-out entry of a punch-out order request into a new OrderLine on the customer order
 * and queues it for insertion. Quantity and line number are parsed from request text, and a
 * failure returns an error result before any line exists. The created line is stored in
 * result.OrderLine, where the later item-out pipes (PopulateProduct, SetProductNotFound,
 * PopulateUnitOfMeasure) read and change it, so this step has to come first.
 */
using System;
using System.Globalization;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateItemOutOrderLine
{
    public sealed class CreateOrderLine : IPipe<CreateItemOutOrderLineParameter, CreateItemOutOrderLineResult>
    {
        /// <summary>
        /// At 100 this is the lowest Order of the item-out pipes shown here, which fits with every
        /// other one of them reading result.OrderLine.
        /// </summary>
        public int Order => 100;

        public CreateItemOutOrderLineResult Execute(IUnitOfWork unitOfWork, CreateItemOutOrderLineParameter parameter, CreateItemOutOrderLineResult result)
        {
            // NumberStyles.Any with the invariant culture accepts thousands separators and signs,
            // so "1,250.5" parses to 1250.5. Blank or non-numeric text ends the pipe with an
            // InvalidArgument error.
            if (!decimal.TryParse(parameter.PunchOutOrderRequestItemOut.Quantity, NumberStyles.Any, CultureInfo.InvariantCulture, out var parsedQuantity))
            {
                return PipelineHelper.CreateErrorPipelineResult<CreateItemOutOrderLineResult>(result, SubCode.InvalidArgument, $"Order line quantity is not in a valid decimal format. Quantity: {parameter.PunchOutOrderRequestItemOut.Quantity}.");
            }

            // Because NumberStyles.Any allows a decimal point, "3.0" still parses to 3, but "3.5"
            // fails and returns an error.
            if (!int.TryParse(parameter.PunchOutOrderRequestItemOut.LineNumber, NumberStyles.Any, CultureInfo.InvariantCulture, out var parsedLineNumber))
            {
                return PipelineHelper.CreateErrorPipelineResult<CreateItemOutOrderLineResult>(result, SubCode.InvalidArgument, $"Order line line number is not in a valid integer format. Line number: {parameter.PunchOutOrderRequestItemOut.LineNumber}.");
            }

            // Description and Notes start as the buyer's own text. PopulateProduct later swaps
            // Description for the product's short description, and SetProductNotFound can swap
            // both again.
            result.OrderLine = new OrderLine
            {
                CustomerOrder = parameter.CustomerOrder,
                Website = parameter.CustomerOrder.Website,
                QtyOrdered = parsedQuantity,
                Line = parsedLineNumber,
                Description = parameter.PunchOutOrderRequestItemOut.Description,
                Notes = parameter.PunchOutOrderRequestItemOut.Comments
            };

            // The due date is optional: a blank or unparseable date leaves DueDate unset and
            // raises no error. RoundtripKind keeps the offset written in the date text.
            if (!parameter.PunchOutOrderRequestItemOut.RequestedDeliveryDate.IsBlank() && DateTimeOffset.TryParse(parameter.PunchOutOrderRequestItemOut.RequestedDeliveryDate, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var parsedDueDate))
            {
                result.OrderLine.DueDate = parsedDueDate;
            }

            // Only queues the insert on the unit of work; nothing in this pipe saves it.
            unitOfWork.GetRepository<OrderLine>().Insert(result.OrderLine);
            return result;
        }
    }
}
