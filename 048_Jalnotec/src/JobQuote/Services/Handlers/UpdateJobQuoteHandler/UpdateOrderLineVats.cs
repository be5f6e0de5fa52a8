/*
 * Carries the VAT record of each old job line over to the matching line of the new job, at Order
 * 900. Lines pair by product and unit of measure. Where the old line has VAT, any VAT already on
 * the new line is deleted and a clone of the old record is inserted for the new line. The line's
 * VAT-inclusive total and the clone's VAT amount are then recomputed for the new quantity.
 */
namespace Jalnotec.JobQuote.Services.Handlers.UpdateJobQuoteHandler
{
    using System.Linq;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.JobQuote.Services.Parameters;
    using Jalnotec.JobQuote.Services.Results;

    [DependencyName("UpdateOrderLineVats")]
    public sealed class UpdateOrderLineVats : HandlerBase<UpdateJobQuoteParameter, UpdateJobQuoteResult>
    {
        public override int Order => 900;

        public override UpdateJobQuoteResult Execute(IUnitOfWork unitOfWork, UpdateJobQuoteParameter parameter, UpdateJobQuoteResult result)
        {
            foreach (var orderLine in result.GetCartResult.Cart.OrderLines)
            {
                // As with the RFQ copy, the first old line with the same product and unit is used.
                var oldOrderLine = result.GetJobQuoteResult.Cart.OrderLines.FirstOrDefault(x => x.ProductId == orderLine.ProductId && x.UnitOfMeasure == orderLine.UnitOfMeasure);
                if (oldOrderLine?.OrderLineVat != null)
                {
                    // Any VAT record the new line already has is deleted so that only the clone
                    // stays attached.
                    if (orderLine.OrderLineVat != null)
                    {
                        unitOfWork.GetRepository<OrderLineVat>().Delete(orderLine.OrderLineVat);
                    }

                    var clone = unitOfWork.GetRepository<OrderLineVat>().Create();
                    ObjectHelper.SimplePropertyCopyObject(oldOrderLine.OrderLineVat, clone, true);
                    clone.OrderLineId = orderLine.Id;
                    clone.OrderLine = orderLine;
                    // Totals use the new line's quantity. For example, unit price with VAT 12,
                    // unit net price 10 and quantity 3 give NetPriceWithVat 36 and VatAmount (12 -
                    // 10) × 3 = 6.
                    orderLine.NetPriceWithVat = orderLine.UnitPriceWithVat * orderLine.QtyOrdered;
                    clone.VatAmount = (orderLine.UnitPriceWithVat - orderLine.UnitNetPrice) * orderLine.QtyOrdered;
                    orderLine.OrderLineVat = clone;
                    unitOfWork.GetRepository<OrderLineVat>().Insert(orderLine.OrderLineVat);
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
