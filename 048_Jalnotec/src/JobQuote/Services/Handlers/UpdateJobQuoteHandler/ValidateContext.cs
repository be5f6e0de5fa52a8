/*
 * Checks an update request before the new job is built, at Order 500. It loads the job quote
 * through the job quote service, stores it in GetJobQuoteResult for later handlers, and passes on
 * the load's error if the load failed. The request must then hold at least one line with a
 * positive quantity, and each such line must belong to the job and stay within what remains
 * unsold. Otherwise the chain stops with NotFound and the incorrect quantity message.
 */
namespace Jalnotec.JobQuote.Services.Handlers.UpdateJobQuoteHandler
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.JobQuote.Services.Parameters;
    using Jalnotec.JobQuote.Services.Results;
    using Jalnotec.Cart.Services.Dtos;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Context;

    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<UpdateJobQuoteParameter, UpdateJobQuoteResult>
    {
        private readonly Lazy<IJobQuoteService> _jobQuoteService;
        public ValidateContext(Lazy<IJobQuoteService> jobQuoteService)
        {
            this._jobQuoteService = jobQuoteService;
        }

        public override int Order => 500;

        public override UpdateJobQuoteResult Execute(IUnitOfWork unitOfWork, UpdateJobQuoteParameter parameter, UpdateJobQuoteResult result)
        {
            // The loaded result carries the job cart and the OrderLineQtySold totals that
            // ValidateQuantities checks against.
            result.GetJobQuoteResult = this._jobQuoteService.Value.GetJobQuote(
                new GetJobQuoteParameter(parameter.JobQuoteId));
            // An unknown job quote, or one the user may not see, answers the load's own error.
            if (result.GetJobQuoteResult.ResultCode != ResultCode.Success)
            {
                return this.ErrorFromResult(result, result.GetJobQuoteResult);
            }

            var orderQuantities = parameter.JobQuoteLineCollection.Where(o => o.QtyOrdered > 0).ToList();
            // A request whose quantities are all zero or null fails the same way as one with wrong
            // quantities, because orderQuantities is then empty.
            if (!orderQuantities.Any() || !this.ValidateQuantities(result.GetJobQuoteResult.Cart, orderQuantities, result.GetJobQuoteResult.OrderLineQtySold))
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.JobQuote_IncorrectQty);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Returns false at the first line that fails, so one bad line rejects the whole request.
        /// </summary>
        private bool ValidateQuantities(CustomerOrder originalJobOrder, List<CartLineDto> orderQuantities, IDictionary<Guid, decimal> orderLineQtySold)
        {
            foreach (var orderQuantity in orderQuantities)
            {
                // Looked up by line id within the original job only, so a line id from another
                // order counts as invalid.
                var orderLine = originalJobOrder.OrderLines.SingleOrDefault(o => o.Id == orderQuantity.OrderLineId);
                if (orderLine == null)
                {
                    return false;
                }

                // A line with no entry in the sold totals, as when the job was not accepted and
                // none were computed, leaves qtySold at 0.
                orderLineQtySold.TryGetValue(orderLine.Id, out var qtySold);
                // Requested plus already sold may equal, but not exceed, the job line's quantity.
                // With 10 on the job and 6 sold, a request of 4 passes and a request of 5 fails.
                if (qtySold + orderQuantity.QtyOrdered > orderLine.QtyOrdered)
                {
                    return false;
                }
            }

            return true;
        }   
    }
}
