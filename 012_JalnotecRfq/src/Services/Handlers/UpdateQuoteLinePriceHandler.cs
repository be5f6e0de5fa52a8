/*
 * Replaces the quantity price breaks on one quote line with those in parameter.PricingRfq, after
 * checking them against the current user's salesperson limits and the line's minimum allowed
 * price. The breaks are written into the line's OrderLineRfq entity, which is created when the
 * line has none, while an empty or missing break list deletes that entity instead. It relies on
 * result.QuoteLine and result.QuoteLineResult being filled already, as UpdateQuoteLineHandler does
 * for the same parameter type at Order 500, and dereferences both without checks. After a
 * successful write the quote is repriced and the quote line result reloaded.
 */
namespace Jalnotec.Rfq.Services.Handlers
{
    using System.Linq;

    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Rfq.Services.Dtos;
    using Jalnotec.Rfq.Services.Handlers.Interfaces;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;

    [DependencyName("UpdateQuoteLinePriceHandler")]
    public class UpdateQuoteLinePriceHandler : HandlerBase<UpdateQuoteLineParameter, UpdateQuoteLineResult>
    {
        protected readonly IHandlerFactory HandlerFactory;
        protected readonly IQuoteHelper QuoteHelper;
        protected readonly IPricingPipeline PricingPipeline;
        protected readonly CartSettings CartSettings;
        protected readonly IOrderLineUtilities OrderLineUtilities;

        /// <summary>
        /// Exclusive ceiling for a margin percent: a margin of 100 or more is rejected.
        /// </summary>
        private const int DefaultMaxDiscount = 100;

        public UpdateQuoteLinePriceHandler(IHandlerFactory handlerFactory, IQuoteHelper quoteHelper, IOrderLineUtilities orderLineUtilities, IPricingPipeline pricingPipeline, CartSettings cartSettings)
        {
            this.HandlerFactory = handlerFactory;
            this.QuoteHelper = quoteHelper;
            this.OrderLineUtilities = orderLineUtilities;
            this.PricingPipeline = pricingPipeline;
            this.CartSettings = cartSettings;
        }

        public override int Order => 550;

        public override UpdateQuoteLineResult Execute(IUnitOfWork unitOfWork, UpdateQuoteLineParameter parameter, UpdateQuoteLineResult result)
        {
            // No pricing payload means only the line's other fields are being updated.
            if (parameter.PricingRfq == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Captured before the fallback below so Insert is called only for an entity this call
            // created.
            var newInternalRfqEntity = result.QuoteLine.OrderLineRfq == null;

            var internalRfqEntity = result.QuoteLine.OrderLineRfq ?? unitOfWork.GetRepository<OrderLineRfq>().Create();

            if (parameter.PricingRfq.PriceBreaks == null || parameter.PricingRfq.PriceBreaks.Count <= 0)
            {
                // An empty break list removes the line's RFQ pricing; no repricing or reload
                // follows on this path.
                unitOfWork.GetRepository<OrderLineRfq>().Delete(internalRfqEntity);
            }
            else
            {
                var salesperson =
                    unitOfWork.GetTypedRepository<ISalespersonRepository>()
                        .GetByUserProfile(SiteContext.Current.UserProfile.Id);

                // Users without a salesperson record pass on unchanged instead of getting an
                // error.
                if (salesperson == null)
                {
                    return this.NextHandler.Execute(unitOfWork, parameter, result);
                }

                // A break fails when it is a non-margin discount above MaxDiscountPercent, a
                // margin below MinMarginAllowed, or any margin of 100 or more; a limit of 0
                // disables its check. With MaxDiscountPercent 20 a List break at 25 fails, and
                // with MinMarginAllowed 15 a Margin break at 10 fails. Methods are compared by the
                // enum's string name.
                if (parameter.PricingRfq.PriceBreaks.Any(priceBreak => (salesperson.MaxDiscountPercent != 0 && priceBreak.CalculationMethod != RfqCalculationMethod.Margin.ToString() && priceBreak.Percent > salesperson.MaxDiscountPercent)
                        || (salesperson.MinMarginAllowed != 0 && priceBreak.CalculationMethod == RfqCalculationMethod.Margin.ToString() && priceBreak.Percent < salesperson.MinMarginAllowed)
                        || (priceBreak.CalculationMethod == RfqCalculationMethod.Margin.ToString() && priceBreak.Percent >= DefaultMaxDiscount)))
                {
                    return this.CreateErrorServiceResult<UpdateQuoteLineResult>(
                        result,
                        SubCode.RfqInvalidDiscount,
                        MessageProvider.Current.Rfq_InvalidDiscount);
                }

                // Every break's price must reach the minimum price from the earlier quote line
                // lookup, not only the first.
                if (parameter.PricingRfq.PriceBreaks.Any(x => x.Price < result.QuoteLineResult.PricingRfq.MinimumPriceAllowed))
                {
                    return this.CreateErrorServiceResult<UpdateQuoteLineResult>(result, SubCode.RfqInvalidLinePrice, MessageProvider.Current.Rfq_InvalidLinePrice);
                }

                this.QuoteHelper.ClearCurrentQuote(internalRfqEntity);
                internalRfqEntity.OrderLineId = result.QuoteLine.Id;
                // MaxQty comes from the last break's EndQty, so breaks are expected in ascending
                // order; breaks ending at 9, 49 and 100 give a cap of 100, which
                // UpdateQuoteLineHandler enforces on later quantity changes.
                internalRfqEntity.MaxQty = parameter.PricingRfq.PriceBreaks.Last().EndQty;

                for (var i = 0; i < parameter.PricingRfq.PriceBreaks.Count; i++)
                {
                    // Index 0 writes BreakQty01 and Amount01, index 9 writes BreakQty10 and
                    // Amount10. The list cannot be longer than the numbered properties
                    // OrderLineRfq defines, since GetProperty returns null for an unknown name and
                    // SetValue on it then throws.
                    var breakPriceIndex = (i + 1).ToString().PadLeft(2, '0');
                    internalRfqEntity.GetType().GetProperty("BreakQty" + breakPriceIndex).SetValue(internalRfqEntity, parameter.PricingRfq.PriceBreaks[i].StartQty);
                    internalRfqEntity.GetType().GetProperty("Amount" + breakPriceIndex).SetValue(internalRfqEntity, parameter.PricingRfq.PriceBreaks[i].Price);
                }

                // Existing entities are already tracked by the unit of work and are updated in
                // place.
                if (newInternalRfqEntity)
                {
                    unitOfWork.GetRepository<OrderLineRfq>().Insert(internalRfqEntity);
                }

                // Reprices only this line plus the order total so the new breaks take effect
                // before the line is reloaded.
                var pricingParmeters = new GetCartPricingParameter(result.QuoteLine.CustomerOrder) { CalculateOrderLines = true, CalculateOrderTotal = true, OrderLineId = result.QuoteLine.Id };
                this.PricingPipeline.GetCartPricing(pricingParmeters);

                var quoteParameter = new GetQuoteLineParameter { QuoteId = parameter.QuoteId, QuoteLineId = parameter.QuoteLineDto.OrderLineId };
                // Replaces the earlier lookup result so the returned pricing reflects the breaks
                // just written.
                result.QuoteLineResult = this.HandlerFactory.GetHandler<IHandler<GetQuoteLineParameter, GetQuoteLineResult>>().Execute(unitOfWork, quoteParameter, new GetQuoteLineResult());
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
