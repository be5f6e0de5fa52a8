/*
 * Reprices the lines of a quote from a percentage chosen by a salesperson, as one step of the
 * update-quote handler chain. Execute first checks the percent against the current user's
 * salesperson limits. Then, for each cart line, it finds the line's pricing data in the quote
 * result, computes a price with CalculatePrice, checks it against the line minimum and stores it
 * as a single price break through UpdateOrderLineRfq. The quote is fetched again before the next
 * handler runs.
 */
namespace Jalnotec.Rfq.Services.Handlers.UpdateQuoteHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Rfq.Services.Dtos;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;

    [DependencyName("CalculatePrices")]
    public sealed class CalculatePrices : HandlerBase<UpdateQuoteParameter, UpdateQuoteResult>
    {
        private readonly IQuoteService quoteService;

        public CalculatePrices(IQuoteService quoteService)
        {
            this.quoteService = quoteService;
        }

        public override int Order
        {
            get
            {
                return 1000;
            }
        }

        public override UpdateQuoteResult Execute(IUnitOfWork unitOfWork, UpdateQuoteParameter parameter, UpdateQuoteResult result)
        {
            int hundredPercent = 100;
            // Both a method and a percent are needed; if either is missing, prices are left as
            // they are.
            if (parameter.CalculationMethod == null || parameter.Percent == null)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Only a user who is a salesperson can reprice; for any other user the handler passes
            // through without an error.
            Salesperson salesperson = unitOfWork.GetTypedRepository<ISalespersonRepository>().GetByUserProfile(SiteContext.Current.UserProfileDto.Id);
            if (salesperson == null)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // && binds tighter than ||, so this rejects in three cases. These are a non-Margin
            // discount above a non-zero MaxDiscountPercent, a Margin below a non-zero
            // MinMarginAllowed, or any Margin of 100 or more, which would make the divisor in
            // CalculatePrice zero or negative. A limit of 0 turns that limit's check off.
            if (salesperson.MaxDiscountPercent != 0 && parameter.CalculationMethod != RfqCalculationMethod.Margin && parameter.Percent > salesperson.MaxDiscountPercent || salesperson.MinMarginAllowed != 0 && parameter.CalculationMethod == RfqCalculationMethod.Margin && parameter.Percent < salesperson.MinMarginAllowed || parameter.CalculationMethod == RfqCalculationMethod.Margin && parameter.Percent >= hundredPercent)
            {
                return CreateErrorServiceResult(result, SubCode.UserExceedsDiscountThreshold, MessageProvider.Current.Rfq_InvalidDiscount);
            }

            foreach (OrderLine orderLine in result.GetQuoteResult.Cart.OrderLines)
            {
                // Order lines with no matching quote line result keep their current pricing.
                GetQuoteLineResult quoteLineResult = result.GetQuoteResult.QuoteLineResults.FirstOrDefault((GetQuoteLineResult c) => c.QuoteLineId == orderLine.Id);
                if (quoteLineResult != null)
                {
                    decimal price = CalculatePrice(unitOfWork, quoteLineResult.PricingRfq, parameter.Percent.Value, parameter.CalculationMethod.Value);
                    // A negative price is skipped without an error. It comes from a Margin with
                    // zero UnitCost, which returns -1, or from a List or Customer percent above
                    // 100.
                    if (price >= 0)
                    {
                        // For example, 33.335 rounds to 33.34.
                        price = Math.Round(price, 2, MidpointRounding.AwayFromZero);
                        if (price < quoteLineResult.PricingRfq.MinimumPriceAllowed)
                        {
                            // Returning here leaves lines handled earlier in this loop with their
                            // new OrderLineRfq values already set in the unit of work.
                            return CreateErrorServiceResult(result, SubCode.UserExceedsDiscountThreshold, MessageProvider.Current.Rfq_InvalidDiscount + " [" + orderLine.Product.ShortDescription + "]");
                        }

                        this.UpdateOrderLineRfq(unitOfWork, orderLine, price);
                    }
                }
            }

            // The quote result is fetched again by parameter.QuoteId, so later handlers work from
            // data read after the line prices were written.
            result.GetQuoteResult = this.quoteService.GetQuote(new GetQuoteParameter(parameter.QuoteId));

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        internal decimal CalculatePrice(IUnitOfWork unitOfWork, PricingRfqDto pricingRfq, decimal percent, RfqCalculationMethod calculationMethod)
        {
            decimal price;
            switch (calculationMethod)
            {
                case RfqCalculationMethod.List:
                    // List price 200 at percent 15 gives 200 - 0.15 * 200 = 170. Customer works
                    // the same way on CustomerPrice.
                    price = pricingRfq.ListPrice - (percent / 100) * pricingRfq.ListPrice;
                    break;
                case RfqCalculationMethod.Customer:
                    price = pricingRfq.CustomerPrice - (percent / 100) * pricingRfq.CustomerPrice;
                    break;
                case RfqCalculationMethod.Margin:
                    // Margin is taken on the price, not the cost: cost 60 at 25 percent gives 60 /
                    // 0.75 = 80, a margin of 20 on 80.
                    price = pricingRfq.UnitCost == 0 ? -1 : pricingRfq.UnitCost / (1M - (percent / 100));
                    break;
                default:
                    // Any other method yields 0, which Execute stores unless the line's
                    // MinimumPriceAllowed is above zero.
                    price = 0;
                    break;
            }

            return price;
        }

        internal void UpdateOrderLineRfq(IUnitOfWork unitOfWork, OrderLine orderLine, decimal quotePrice)
        {
            OrderLineRfq orderLineRfq = orderLine.OrderLineRfq;
            // A line without an RFQ record gets a new one inserted against its id; an existing
            // record is reset with Clear instead.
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

            // The quote price becomes a single break starting at quantity 1, with MaxQty set to 0.
            orderLineRfq.BreakQty01 = 1;
            orderLineRfq.Amount01 = quotePrice;
            orderLineRfq.MaxQty = 0;
        }
    }
}
