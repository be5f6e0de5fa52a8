/*
 * Turns an accepted job quote into a new release order for chosen quantities. It reloads the quote
 * through the get-job-quote handler to get both the order and its sold-quantity map, keeps only
 * lines with positive quantities, and refuses the request when any line would exceed its quoted
 * quantity. Otherwise it copies the quote order into a new "Job" order in "Cart" status, with a
 * fresh order number and a ShipmentQuoteNumber link back to the quote. It then replaces the copy's
 * lines with copies carrying the requested quantities and attaches copies of any matching RFQ
 * records.
 */
namespace Jalnotec.JobQuote.Services.Handlers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Cart.Services;
    using Jalnotec.Cart.Services.Dtos;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.JobQuote.Services.Parameters;
    using Jalnotec.JobQuote.Services.Results;

    using SubCode = Jalnotec.Core.Services.SubCode;

    [DependencyName("UpdateJobQuoteHandler")]
    public class UpdateJobQuoteHandler : HandlerBase<UpdateJobQuoteParameter, UpdateJobQuoteResult>
    {
        protected readonly ICustomerOrderRepository CustomerOrderRepository;
        protected readonly IHandlerFactory HandlerFactory;
        protected readonly IOrderLineUtilities OrderLineUtilities;
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;

        public UpdateJobQuoteHandler(IHandlerFactory handlerFactory, ICustomerOrderRepository customerOrderRepository, IOrderLineUtilities orderLineUtilities, ICustomerOrderUtilities customerOrderUtilities)
        {
            this.CustomerOrderRepository = customerOrderRepository;
            this.OrderLineUtilities = orderLineUtilities;
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.HandlerFactory = handlerFactory;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override UpdateJobQuoteResult Execute(IUnitOfWork unitOfWork, UpdateJobQuoteParameter parameter, UpdateJobQuoteResult result)
        {
            var jobQuoteParameter = new GetJobQuoteParameter(parameter.JobQuoteId);
            // The handler is resolved from the factory rather than constructed here, and its
            // result supplies both the quote order and OrderLineQtySold.
            var handler = HandlerFactory.GetHandler<IHandler<GetJobQuoteParameter, GetJobQuoteResult>>();
            var cartResult = handler.Execute(unitOfWork, jobQuoteParameter, new GetJobQuoteResult());
            var originalJobOrder = cartResult.Cart;

            // Lines with zero, negative or null quantities are dropped; a null QtyOrdered compares
            // as false against 0.
            var orderQuantities = parameter.JobQuoteLineCollection.Where(x => x.QtyOrdered > 0).ToList();

            // A missing quote, a request with no positive quantities and an over-quantity request
            // all return the same IncorrectQty error.
            if (originalJobOrder == null || !orderQuantities.Any() || !ValidateQuantities(originalJobOrder, orderQuantities, cartResult.OrderLineQtySold))
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.JobQuote_IncorrectQty);
            }

            var orderLines = AddOrderLines(originalJobOrder, orderQuantities);
            var prefix = SiteContext.Current.WebsiteDto.OrderNumberPrefix;
            var format = SiteContext.Current.WebsiteDto.OrderNumberFormat;
            var result2 = this.CustomerOrderUtilities.Copy(originalJobOrder);
            result2.CurrencyId = originalJobOrder.CurrencyId;
            result2.OrderNumber = CustomerOrderRepository.GetNextOrderNumber(prefix, format);
            result2.Type = "Job";
            result2.Status = "Cart";
            // This link is what GetJobQuoteHandler matches on when it totals sold quantities, once
            // this order is submitted.
            result2.ShipmentQuoteNumber = originalJobOrder.OrderNumber;
            result2.PlacedByUserProfile = SiteContext.Current.UserProfile;
            result2.PlacedByUserName = SiteContext.Current.UserProfile.UserName;
            result2.InitiatedByUserProfileId = SiteContext.Current.UserProfile.Id;

            // The copied order's existing lines are deleted by iterating over a separate list, and
            // the deletions are saved before the requested lines are added.
            result2.OrderLines.ToList().ForEach(
                orderLine => { unitOfWork.DataProvider.Delete(orderLine); });
            unitOfWork.Save();

            orderLines.ForEach(m => CustomerOrderUtilities.AddOrderLine(result2, m));

            // The RFQ copy runs after the lines are added, so it iterates the new lines rather
            // than the deleted ones.
            foreach (var orderLine in result2.OrderLines)
            {
                CopyOrderLineRfq(unitOfWork, originalJobOrder, orderLine);
            }

            // A new result is returned and NextHandler is not called, so later handlers in this
            // chain do not run.
            return new UpdateJobQuoteResult {JobQuoteResult = new GetCartResult() {Cart = result2}};
        }

        /// <summary>
        /// Finds the first quote line with the same product and unit of measure as the new line and
        /// copies its RFQ record onto that line; lines whose match has no RFQ are left without one.
        /// </summary>
        protected static void CopyOrderLineRfq(IUnitOfWork unitOfWork, CustomerOrder originalJobOrder, OrderLine orderLine)
        {
            var originalJobOrderLine = originalJobOrder.OrderLines.FirstOrDefault(
                x => x.ProductId == orderLine.ProductId && x.UnitOfMeasure == orderLine.UnitOfMeasure);
            if (originalJobOrderLine?.OrderLineRfq == null)
            {
                return;
            }

            var copyOrderLineRfq = unitOfWork.GetRepository<OrderLineRfq>().Create();
            ObjectHelper.SimplePropertyCopyObject(originalJobOrderLine.OrderLineRfq, copyOrderLineRfq, true);
            // Repoints the copied record at the new line in place of the quote line id copied with
            // the other properties.
            copyOrderLineRfq.OrderLineId = orderLine.Id;
            orderLine.OrderLineRfq = copyOrderLineRfq;
            unitOfWork.GetRepository<OrderLineRfq>().Insert(orderLine.OrderLineRfq);
        }

        /// <summary>
        /// Returns false if any requested line id is not on the quote, or if sold plus requested
        /// exceeds the quoted quantity. A line with no sold entry counts as 0 sold. For example,
        /// with 100 quoted and 60 sold, a request for 40 passes (exactly 100) and a request for 50
        /// fails (110).
        /// </summary>
        protected virtual bool ValidateQuantities(
            CustomerOrder originalJobOrder,
            List<CartLineDto> orderQuantities,
            IDictionary<Guid, decimal> orderLineQtySold)
        {
            foreach (var orderQuantity in orderQuantities)
            {
                var originalJobOrderLine =
                    originalJobOrder.OrderLines.SingleOrDefault(x => x.Id == orderQuantity.OrderLineId);
                if (originalJobOrderLine == null)
                {
                    return false;
                }

                decimal soldQty;
                orderLineQtySold.TryGetValue(originalJobOrderLine.Id, out soldQty);

                if (soldQty + orderQuantity.QtyOrdered > originalJobOrderLine.QtyOrdered)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the replacement lines by copying each requested quote line and setting the
        /// requested quantity, with shipped quantity reset to 0. Ids not found on the quote are
        /// skipped, which after validation should not occur.
        /// </summary>
        protected virtual List<OrderLine> AddOrderLines(CustomerOrder originalJobOrder, List<CartLineDto> orderQuantities)
        {
            var list = new List<OrderLine>();
            foreach (var orderQuantity in orderQuantities)
            {
                var originalJobOrderLine = originalJobOrder.OrderLines.SingleOrDefault(x => x.Id == orderQuantity.OrderLineId);
                if (originalJobOrderLine == null)
                {
                    continue;
                }

                var result = OrderLineUtilities.Copy(originalJobOrderLine);
                OrderLineUtilities.SetQtyOrdered(result, orderQuantity.QtyOrdered ?? 0);
                result.UnitOfMeasure = originalJobOrderLine.UnitOfMeasure;
                result.QtyShipped = 0;
                list.Add(result);
            }

            return list;
        }
    }
}
