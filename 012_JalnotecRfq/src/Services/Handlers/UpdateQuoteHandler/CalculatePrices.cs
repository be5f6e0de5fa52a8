/*
 * Reprices every quote line from one percentage when the request carries both a calculation method
 * and a percent. The current user must be a salesperson; otherwise the step is skipped. That
 * salesperson's MaxDiscountPercent and MinMarginAllowed bound the percent before any line is
 * touched. Each line's new price is computed from its PricingRfq values, rounded to cents, checked
 * against the line's minimum price and written as a single price break on its OrderLineRfq. The
 * quote is then fetched again into result.GetQuoteResult before the chain continues.
 */
namespace Jalnotec.Rfq.Services.Handlers.UpdateQuoteHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Rfq.Services.Dtos;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;
    using Jalnotec.Rfq.WebsiteFramework;

    [DependencyName(nameof(CalculatePrices))]
    public sealed class CalculatePrices : HandlerBase<UpdateQuoteParameter, UpdateQuoteResult>
    {
        private readonly IQuoteService quoteService;

        public CalculatePrices(IQuoteService quoteService)
        {
            this.quoteService = quoteService;
        }

        public override int Order => 1000;

        public override UpdateQuoteResult Execute(IUnitOfWork unitOfWork, UpdateQuoteParameter parameter, UpdateQuoteResult result)
        {
            // Upper bound for a margin percent: 100 or more would make the margin divisor 1 -
            // percent/100 zero or negative.
            var highestDiscount = 100;

            if (!parameter.CalculationMethod.HasValue || !parameter.Percent.HasValue)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var salesperson = unitOfWork.GetTypedRepository<ISalespersonRepository>().GetByUserProfile(SiteContext.Current.UserProfileDto.Id);

            if (salesperson == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A zero MaxDiscountPercent or MinMarginAllowed turns that limit off. Example: with
            // MaxDiscountPercent 15, a List discount of 20 fails, while a Margin of 20 is checked
            // only against MinMarginAllowed and the ceiling of 100.
            if ((salesperson.MaxDiscountPercent != 0
                 && parameter.CalculationMethod != RfqCalculationMethod.Margin && parameter.Percent > salesperson.MaxDiscountPercent) ||
                (salesperson.MinMarginAllowed != 0 && parameter.CalculationMethod == RfqCalculationMethod.Margin &&
                 parameter.Percent < salesperson.MinMarginAllowed) ||
                (parameter.CalculationMethod == RfqCalculationMethod.Margin && parameter.Percent >= highestDiscount))
            {
                return this.CreateErrorServiceResult<UpdateQuoteResult>(result, Core.Services.SubCode.DataValidationFailed, MessageProvider.Current.Rfq_InvalidDiscount);
            }

            // Order lines with no matching entry in QuoteLineResults are left unpriced.
            foreach (var orderLine in result.GetQuoteResult.Cart.OrderLines)
            {
                var line = result.GetQuoteResult.QuoteLineResults.FirstOrDefault(c => c.QuoteLineId == orderLine.Id);

                if (line != null)
                {
                    var quotePrice = CalculatePrice(unitOfWork, line.PricingRfq, parameter.Percent.Value, parameter.CalculationMethod.Value);

                    // A negative price comes only from the margin case with zero unit cost, and
                    // such a line is left as it was. A rounded price below MinimumPriceAllowed
                    // ends the whole step at that line, naming its product.
                    if (quotePrice >= 0)
                    {
                        // Two-decimal rounding with midpoints away from zero, so 12.345 becomes
                        // 12.35.
                        quotePrice = Math.Round(quotePrice, 2, MidpointRounding.AwayFromZero);

                        if (quotePrice < line.PricingRfq.MinimumPriceAllowed)
                        {
                            return this.CreateErrorServiceResult<UpdateQuoteResult>(
                                result,
                                Core.Services.SubCode.DataValidationFailed,
                                MessageProvider.Current.Rfq_InvalidDiscount + " [" + orderLine.Product.ShortDescription + "]");
                        }

                        UpdateOrderLineRfq(unitOfWork, orderLine, quotePrice);
                    }
                }
            }

            // Replaces GetQuoteResult with a fresh GetQuote result for the same quote id, so the
            // result carries the quote as read after the price updates.
            result.GetQuoteResult = quoteService.GetQuote(new GetQuoteParameter(parameter.QuoteId));

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// List and Customer take the percent off the chosen base price: a list price of 50 at 10
        /// gives 50 - 5 = 45. Margin sets the price so that the percent is the margin on price: a
        /// cost of 60 at 25 gives 60 / 0.75 = 80. Zero cost returns -1 as a skip signal, and an
        /// unknown method returns 0.
        /// </summary>
        internal decimal CalculatePrice(IUnitOfWork unitOfWork, PricingRfqDto pricingRfq, decimal percent, RfqCalculationMethod calculationMethod)
        {
            switch (calculationMethod)
            {
                case RfqCalculationMethod.List:
                    return pricingRfq.ListPrice - (percent / 100 * pricingRfq.ListPrice);
                case RfqCalculationMethod.Customer:
                    return pricingRfq.CustomerPrice - (percent / 100 * pricingRfq.CustomerPrice);
                case RfqCalculationMethod.Margin:
                    return pricingRfq.UnitCost == 0 ? -1 : pricingRfq.UnitCost / (1 - (percent / 100));
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Leaves the line with one price break at quantity 1. A missing OrderLineRfq is created,
        /// tied to the line by OrderLineId and inserted into the unit of work, while an existing
        /// one is reset with Clear first.
        /// </summary>
        internal void UpdateOrderLineRfq(IUnitOfWork unitOfWork, OrderLine orderLine, decimal quotePrice)
        {
            var orderLineRfq = orderLine.OrderLineRfq;

            if (orderLineRfq == null)
            {
                orderLineRfq = unitOfWork.GetRepository<OrderLineRfq>().Create();

                orderLineRfq.OrderLineId = orderLine.Id;

                unitOfWork.GetRepository<OrderLineRfq>().Insert(orderLineRfq);
            }
            else
            {
                orderLineRfq.Clear();
            }

            orderLineRfq.BreakQty01 = 1;
            orderLineRfq.Amount01 = quotePrice;
            orderLineRfq.MaxQty = 0;
        }
    }
}
