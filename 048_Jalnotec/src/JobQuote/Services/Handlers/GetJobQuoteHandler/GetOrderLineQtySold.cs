/*
 * For an accepted job, totals how much of each job line has already been ordered through submitted
 * orders that point back at the job. The totals go into OrderLineQtySold, keyed by the job line's
 * id, at Order 700. Jobs with any other status skip the lookup and add nothing to the dictionary.
 */
namespace Jalnotec.JobQuote.Services.Handlers.GetJobQuoteHandler
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.JobQuote.Services.Parameters;
    using Jalnotec.JobQuote.Services.Results;

    [DependencyName("GetOrderLineQtySold")]
    public sealed class GetOrderLineQtySold : HandlerBase<GetJobQuoteParameter, GetJobQuoteResult>
    {
        public override int Order => 700;

        public override GetJobQuoteResult Execute(IUnitOfWork unitOfWork, GetJobQuoteParameter parameter, GetJobQuoteResult result)
        {
            if (result.Cart.Status != "JobAccepted")
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Related orders are those whose ShipmentQuoteNumber equals this job's order number
            // and whose status is "Submitted". All their lines are flattened into one list in a
            // single query.
            var relatedOrders = unitOfWork.GetRepository<CustomerOrder>()
                                    .GetTable()
                                    .Where(o => o.ShipmentQuoteNumber == result.Cart.OrderNumber && o.Status == "Submitted")
                                    .SelectMany(o => o.OrderLines).ToList();
            foreach (var orderLine in result.Cart.OrderLines)
            {
                // Lines match on product and unit of measure, not on line id. For example,
                // submitted lines of 3 and 2 for the same product and unit give 5 sold, and no
                // match sums to 0.
                var sumQty = relatedOrders.Where(o => o.ProductId == orderLine.ProductId && o.UnitOfMeasure == orderLine.UnitOfMeasure).Sum(x => x.QtyOrdered);
                result.OrderLineQtySold.Add(orderLine.Id, sumQty);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
