/*
 * Creates the history line for one order line as pipe 200 of the line pipeline, after
 * ValidateContext at 100. A new entity from the repository is filled by the object mapper, and the
 * assignments that follow then override the fields that need fallbacks or utility values. The line
 * is linked to the header in both directions, inserted without a Save, and placed on
 * result.OrderHistoryLine. Pipes 300 to 600 write onto it from there.
 */
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.CreateOrderHistoryLine
{
    public sealed class CreateOrderHistoryLine : IPipe<CreateOrderHistoryLineParameter, CreateOrderHistoryLineResult>
    {
        private readonly IObjectToObjectMapper _objectToObjectMapper;
        private readonly IOrderLineUtilities _orderLineUtilities;

        public CreateOrderHistoryLine(
            IObjectToObjectMapper objectToObjectMapper,
            IOrderLineUtilities orderLineUtilities)
        {
            _objectToObjectMapper = objectToObjectMapper;
            _orderLineUtilities = orderLineUtilities;
        }

        public int Order => 200;

        public CreateOrderHistoryLineResult Execute(IUnitOfWork unitOfWork, CreateOrderHistoryLineParameter parameter, CreateOrderHistoryLineResult result)
        {
            var orderLine = parameter.OrderLine;

            // The repository creates the instance and the mapper fills it, and the returned object
            // is assigned back so later steps use what Map returns.
            var orderHistoryLine = unitOfWork.GetRepository<OrderHistoryLine>().Create();
            orderHistoryLine = _objectToObjectMapper.Map<OrderLine, OrderHistoryLine>(orderLine, orderHistoryLine);

            // Customer number and sequence come from the history header, falling back to empty.
            orderHistoryLine.CustomerNumber = parameter.OrderHistory?.CustomerNumber ?? string.Empty;
            orderHistoryLine.CustomerSequence = parameter.OrderHistory?.CustomerSequence ?? string.Empty;
            // Inventory quantities take the order line's ordered and shipped quantities directly.
            orderHistoryLine.InventoryQtyOrdered = orderLine.QtyOrdered;
            orderHistoryLine.InventoryQtyShipped = orderLine.QtyShipped;
            // ShipDate is a nullable DateTimeOffset; .DateTime keeps the clock time without the
            // offset, and null stays null.
            orderHistoryLine.LastShipDate = orderLine.ShipDate?.DateTime;
            orderHistoryLine.LineNumber = orderLine.Line;
            orderHistoryLine.LinePOReference = orderLine.CustomerPOLine;
            orderHistoryLine.LineType = string.Empty;
            orderHistoryLine.ProductErpNumber = orderLine.Product?.ErpNumber ?? string.Empty;
            // RMA quantities start at zero for a newly created history line.
            orderHistoryLine.RmaQtyReceived = decimal.Zero;
            orderHistoryLine.RmaQtyRequested = decimal.Zero;
            orderHistoryLine.ReleaseNumber = orderLine.Release;
            orderHistoryLine.RequiredDate = orderLine.DueDate;
            orderHistoryLine.Warehouse = orderLine.Warehouse?.Name ?? string.Empty;
            // Unit discount, savings percent and total discount come from the order line
            // utilities, not from the mapper.
            orderHistoryLine.UnitDiscountAmount = _orderLineUtilities.GetUnitDiscountAmount(orderLine);
            orderHistoryLine.DiscountPercent = _orderLineUtilities.GetOrderLineSavingsPercent(orderLine);
            orderHistoryLine.TotalDiscountAmount = _orderLineUtilities.GetTotalDiscountAmount(orderLine);
            orderHistoryLine.OrderHistory = parameter.OrderHistory;

            // Sets both sides of the relation: the line points at the header, and the header's
            // collection holds the line.
            parameter.OrderHistory.OrderHistoryLines.Add(orderHistoryLine);

            unitOfWork.GetRepository<OrderHistoryLine>().Insert(orderHistoryLine);

            result.OrderHistoryLine = orderHistoryLine;

            return result;
        }
    }
}
