/*
 * Applies one discount or margin percent to every line of a quote, replacing each line's price
 * breaks with a single price. After the same salesperson limit checks used for single lines, each
 * line's price is computed from its pricing data, rounded to cents and checked against that line's
 * minimum price, then stored as one break starting at quantity 1 with no maximum. It expects
 * result.QuoteResult, with its Cart and QuoteLineResults, to be loaded before it runs, and reloads
 * that quote result at the end.
 */
namespace Jalnotec.Rfq.Services.Handlers
{
    using System.Linq;

    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Rfq.Services.Dtos;
    using Jalnotec.Rfq.Services.Handlers.Interfaces;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;

    [DependencyName("UpdateQuotePricesHandler")]
    public class UpdateQuotePricesHandler : HandlerBase<UpdateQuoteParameter, UpdateQuoteResult>
    {
        protected readonly IHandlerFactory HandlerFactory;
        protected readonly IQuoteHelper QuoteHelper;

        public UpdateQuotePricesHandler(IHandlerFactory handlerFactory, IQuoteHelper quoteHelper)
        {
            this.HandlerFactory = handlerFactory;
            this.QuoteHelper = quoteHelper;
        }

        public override int Order => 700;

        /// <summary>
        /// Exclusive ceiling for a margin percent, which also keeps the margin formula's divisor
        /// above zero.
        /// </summary>
        private const int DefaultMaxDiscount = 100;

        public override UpdateQuoteResult Execute(IUnitOfWork unitOfWork, UpdateQuoteParameter parameter, UpdateQuoteResult result)
        {
            // Both the method and the percent are needed; with either missing the quote prices are
            // left alone.
            if (parameter.CalculationMethod == null || parameter.Percent == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var salesperson =
                unitOfWork.GetTypedRepository<ISalespersonRepository>()
                    .GetByUserProfile(SiteContext.Current.UserProfile.Id);

            // Users without a salesperson record pass on unchanged instead of getting an error.
            if (salesperson == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A limit of 0 disables its check. With MaxDiscountPercent 30 a Customer discount of
            // 35 fails, with MinMarginAllowed 20 a margin of 18 fails, and any margin of 100 or
            // more fails.
            if ((salesperson.MaxDiscountPercent != 0 && parameter.CalculationMethod != RfqCalculationMethod.Margin && parameter.Percent > salesperson.MaxDiscountPercent)
                || (salesperson.MinMarginAllowed != 0 && parameter.CalculationMethod == RfqCalculationMethod.Margin && parameter.Percent < salesperson.MinMarginAllowed)
                || (parameter.CalculationMethod == RfqCalculationMethod.Margin && parameter.Percent >= DefaultMaxDiscount))
            {
                return this.CreateErrorServiceResult<UpdateQuoteResult>(result, SubCode.RfqInvalidDiscount, MessageProvider.Current.Rfq_InvalidDiscount);
            }

            var orderLineRfqRepository = unitOfWork.GetTypedRepository<IOrderLineRfqRepository>();

            foreach (var orderLine in result.QuoteResult.Cart.OrderLines)
            {
                // Lines with no matching quote line result have no pricing data and keep their
                // current price.
                var quoteLines = result.QuoteResult.QuoteLineResults.FirstOrDefault(c => c.QuoteLineId == orderLine.Id);
                if (quoteLines == null)
                {
                    continue;
                }

                var calculatedPrice = this.CalculatePrice(unitOfWork, quoteLines.PricingRfq, parameter.Percent.Value, parameter.CalculationMethod.Value);
                // A negative value is CalculatePrice's signal that a margin price cannot be
                // derived from a zero unit cost; that line is skipped.
                if (calculatedPrice < decimal.Zero)
                {
                    continue;
                }

                // Rounds half away from zero to cents, so 12.345 becomes 12.35, and this rounded
                // value is what is validated and stored.
                calculatedPrice = decimal.Round(calculatedPrice, 2, System.MidpointRounding.AwayFromZero);

                if (!ValidateQuotePrice(calculatedPrice, quoteLines.PricingRfq))
                {
                    // The first line below its minimum stops the loop and names its product in the
                    // message; later lines are not processed.
                    return this.CreateErrorServiceResult<UpdateQuoteResult>(result, SubCode.RfqInvalidDiscount, MessageProvider.Current.Rfq_InvalidDiscount + " [" + orderLine.Product.ShortDescription + "]");
                }

                var orderLineRfqEntity = orderLine.OrderLineRfq;
                // New entities are linked to the line and inserted before being filled; the
                // assignments below apply to new and existing entities alike.
                if (orderLineRfqEntity == null)
                {
                    orderLineRfqEntity = unitOfWork.GetRepository<OrderLineRfq>().Create();
                    orderLineRfqEntity.OrderLineId = orderLine.Id;
                    orderLineRfqRepository.Insert(orderLineRfqEntity);
                }
                else
                {
                    QuoteHelper.ClearCurrentQuote(orderLineRfqEntity);
                }

                orderLineRfqEntity.BreakQty01 = decimal.One;
                orderLineRfqEntity.Amount01 = calculatedPrice;
                // MaxQty 0 means no cap, matching the MaxQty > 0 test in UpdateQuoteLineHandler.
                orderLineRfqEntity.MaxQty = 0;
            }

            // Reloads the quote after the loop so QuoteResult is rebuilt from the updated
            // entities.
            result.QuoteResult = this.HandlerFactory.GetHandler<IHandler<GetQuoteParameter, GetQuoteResult>>().Execute(unitOfWork, new GetQuoteParameter(parameter.QuoteId), new GetQuoteResult());

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// List and Customer subtract the percent from their base price: list 80 with 25 gives 60.
        /// Margin divides unit cost by one minus the margin fraction: cost 60 with 40 gives 100, a
        /// 40 percent margin on the selling price. A zero unit cost returns -1 so the caller skips
        /// the line, and an unlisted method returns 0, which still goes on to validation.
        /// </summary>
        protected virtual decimal CalculatePrice(IUnitOfWork unitOfWork, PricingRfqDto pricingRfq, decimal percent, RfqCalculationMethod calculationMethod)
        {
            switch (calculationMethod)
            {
                case RfqCalculationMethod.List:
                    {
                        var listPrice = pricingRfq.ListPrice;
                        return listPrice - (((percent / 100) * listPrice));
                    }

                case RfqCalculationMethod.Customer:
                    {
                        var customerPrice = pricingRfq.CustomerPrice;
                        return customerPrice - (((percent / 100) * customerPrice));
                    }

                case RfqCalculationMethod.Margin:
                    {
                        var unitCost = pricingRfq.UnitCost;
                        return unitCost == decimal.Zero ? -1 : unitCost / (1 - (percent / 100));
                    }

                default:
                    return default(decimal);
            }
        }

        /// <summary>
        /// Overridable; by default the rounded price only has to be at least MinimumPriceAllowed.
        /// </summary>
        protected virtual bool ValidateQuotePrice(decimal quotedPrice, PricingRfqDto pricingRfq)
        {
            return quotedPrice >= pricingRfq.MinimumPriceAllowed;
        }
    }
}
