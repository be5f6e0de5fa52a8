/*
 * Validates a requested return against the current bill-to's order history before the RMA is
 * added. It loads the order, with its lines, whose web or ERP order number equals the requested
 * number. It keeps only request lines that carry a quantity or a reason code and checks each one
 * against the order line with the same line number. Errors from every line are collected first,
 * and any message stops the chain. Otherwise the order number is stored on the result and the next
 * handler runs.
 */
namespace Jalnotec.Order.Services.Handlers.AddRmaHandler
{
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    [DependencyName(nameof(ValidateRma))]
    public sealed class ValidateRma : HandlerBase<AddRmaParameter, AddRmaResult>
    {
        public override int Order
        {
            get { return 600; }
        }

        public override AddRmaResult Execute(IUnitOfWork unitOfWork, AddRmaParameter parameter, AddRmaResult result)
        {
            // The customer number filter limits the lookup to the current bill-to's orders; if
            // several orders match, the first one is taken.
            result.OrderHistory = unitOfWork.GetRepository<OrderHistory>().GetTable()
                .Include(o => o.OrderHistoryLines)
                .FirstOrDefault(o => o.CustomerNumber == SiteContext.Current.BillTo.CustomerNumber && (o.WebOrderNumber == parameter.OrderNumber || o.ErpOrderNumber == parameter.OrderNumber));

            if (result.OrderHistory == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "OrderHistory"));
            }

            // A line with quantity 0 but a reason code is kept, so it can be reported below as
            // missing a quantity; lines with neither are ignored.
            var rmaLines = parameter.RmaLines.Where(o => o.RmaQtyRequested > 0 || !o.RmaReasonCode.IsBlank()).ToList();
            
            if (!rmaLines.Any())
            {
                return this.CreateErrorServiceResult(result, SubCode.RmaNoQuantityGiven, MessageProvider.Current.Rma_No_Quantity_Given);
            }

            var activeRmaReasonCodes = unitOfWork.GetTypedRepository<ISystemListRepository>().GetActiveSystemListValues("RmaReasonCode");
            // Reason codes are required only when the RmaReasonCode system list has at least one
            // active value.
            var rmaReasonCodeEnabled = activeRmaReasonCodes.Any();

            // This is an inner join on line number, so request lines with no matching order line
            // are skipped without any error.
            foreach (var rmaLine in from rmaLine in rmaLines join orderLine in result.OrderHistory.OrderHistoryLines on rmaLine.Line equals orderLine.LineNumber select new { rmaLine, orderLine })
            {
                if (rmaLine.rmaLine.RmaQtyRequested == 0)
                {
                    // The returned result is not used here, so the loop goes on to check the
                    // remaining lines; the messages check after the loop decides whether to stop.
                    this.CreateErrorServiceResult(result, SubCode.RmaNoQuantityGiven, FormatErrorMessage(MessageProvider.Current.Rma_Provide_Return_Quantity, rmaLine.orderLine));
                }
                else if (rmaLine.orderLine.QtyOrdered < rmaLine.rmaLine.RmaQtyRequested)
                {
                    // Example: an order line with QtyOrdered 5 fails when 6 is requested and
                    // passes when 5 is requested.
                    this.CreateErrorServiceResult(result, SubCode.RmaNoQuantityGiven, FormatErrorMessage(MessageProvider.Current.Rma_Return_Quantity_Too_High, rmaLine.orderLine));
                }

                if (rmaReasonCodeEnabled && rmaLine.rmaLine.RmaReasonCode.IsBlank())
                {
                    this.CreateErrorServiceResult(result, SubCode.RmaNoQuantityGiven, FormatErrorMessage(MessageProvider.Current.Rma_Provide_Return_Reason, rmaLine.orderLine));
                }
            }

            // Any message, whether added in this loop or earlier in the chain, ends the chain here
            // with the result as it stands.
            if (result.Messages.Any())
            {
                return result;
            }

            result.OrderNumber = parameter.OrderNumber;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// The message template receives the product ERP number as {0} and the line number as {1}.
        /// </summary>
        private static string FormatErrorMessage(string errorMessage, OrderHistoryLine orderHistoryLine)
        {
            return string.Format(errorMessage, orderHistoryLine.ProductErpNumber, orderHistoryLine.LineNumber);
        }
    }
}
