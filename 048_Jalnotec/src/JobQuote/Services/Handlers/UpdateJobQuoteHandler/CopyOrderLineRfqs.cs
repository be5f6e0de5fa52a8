/*
 * Copies each old job line's RFQ record onto the matching line of the new job, at Order 800. Lines
 * are paired by product and unit of measure. A new line with no match, or whose match has no RFQ,
 * is left unchanged. Each copy is a new repository entity inserted into the unit of work and
 * linked both ways to its new line.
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

    [DependencyName("CopyOrderLineRfqs")]
    public sealed class CopyOrderLineRfqs : HandlerBase<UpdateJobQuoteParameter, UpdateJobQuoteResult>
    {
        public override int Order => 800;

        public override UpdateJobQuoteResult Execute(IUnitOfWork unitOfWork, UpdateJobQuoteParameter parameter, UpdateJobQuoteResult result)
        {
            foreach (var orderLine in result.GetCartResult.Cart.OrderLines)
            {
                // The first match wins, so if the old job has two lines with the same product and
                // unit, every matching new line gets the first one's RFQ.
                var oldOrderLine = result.GetJobQuoteResult.Cart.OrderLines.FirstOrDefault(x => x.ProductId == orderLine.ProductId && x.UnitOfMeasure == orderLine.UnitOfMeasure);
                if (oldOrderLine?.OrderLineRfq != null)
                {
                    var clone = unitOfWork.GetRepository<OrderLineRfq>().Create();
                    // Simple properties are copied first. The line id and navigation are then
                    // overwritten so the clone points at the new line, not the old one.
                    ObjectHelper.SimplePropertyCopyObject(oldOrderLine.OrderLineRfq, clone, true);
                    clone.OrderLineId = orderLine.Id;
                    clone.OrderLine = orderLine;
                    orderLine.OrderLineRfq = clone;
                    unitOfWork.GetRepository<OrderLineRfq>().Insert(orderLine.OrderLineRfq);
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
