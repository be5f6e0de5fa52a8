/*
 * Checks the RFQ price breaks that the current salesperson submits for a quote line against that
 * salesperson's discount and margin limits and against the line's minimum allowed price. It then
 * stores the breaks on the line's OrderLineRfq record, reprices the line through the cart pricing
 * pipeline and reloads the quote line result. It reads result.QuoteLine and
 * result.GetQuoteLineResult, which the GetQuoteLine handler fills. Each error returns at once
 * without calling the next handler.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Rfq.Services.Dtos;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.Rfq.Services.Handlers.UpdateQuoteLineHandler
{
    [DependencyName(nameof(CalculatePrices))]
    public sealed class CalculatePrices : HandlerBase<UpdateQuoteLineParameter, UpdateQuoteLineResult>
    {
        private readonly IQuoteService quoteService;
        private readonly IPricingPipeline pricingPipeline;
        private readonly TaxesSettings taxesSettings;

        public CalculatePrices(
            IQuoteService quoteService,
            IPricingPipeline pricingPipeline,
            TaxesSettings taxesSettings)
        {
            this.quoteService = quoteService;
            this.pricingPipeline = pricingPipeline;
            this.taxesSettings = taxesSettings;
        }

        /// <summary>
        /// Order 700, compared with 500 for GetQuoteLine and 600 for UpdateQtyOrdered, sets where
        /// this step sits in the update-quote-line handler chain.
        /// </summary>
        public override int Order
        {
            get { return 700; }
        }

        public override UpdateQuoteLineResult Execute(IUnitOfWork unitOfWork, UpdateQuoteLineParameter parameter, UpdateQuoteLineResult result)
        {
            // With no RFQ pricing in the request, the line's stored breaks stay untouched.
            if (parameter.PricingRfq == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // An empty or missing break list means the RFQ pricing is removed, so any existing
            // OrderLineRfq row is deleted.
            if (parameter.PricingRfq.PriceBreaks == null || parameter.PricingRfq.PriceBreaks.Count <= 0)
            {
                if (result.QuoteLine.OrderLineRfq != null)
                {
                    unitOfWork.GetRepository<OrderLineRfq>().Delete(result.QuoteLine.OrderLineRfq);
                }

                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Limits come from the salesperson tied to the current user profile; users without one
            // pass through with no pricing change and no error.
            Salesperson salesperson = unitOfWork.GetTypedRepository<ISalespersonRepository>().GetByUserProfile(SiteContext.Current.UserProfileDto.Id);
            if (salesperson == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Operator precedence makes three separate rejections. A non-Margin break is rejected
            // above a nonzero MaxDiscountPercent (limit 10, Percent 15 fails). A Margin break is
            // rejected below a nonzero MinMarginAllowed. Any Margin break at 100 percent or more
            // is also rejected.
            if (parameter.PricingRfq.PriceBreaks.Any(priceBreak =>
                    salesperson.MaxDiscountPercent != decimal.Zero &&
                    priceBreak.CalculationMethod != RfqCalculationMethod.Margin.ToString() &&
                    priceBreak.Percent > salesperson.MaxDiscountPercent ||
                    salesperson.MinMarginAllowed != decimal.Zero &&
                    priceBreak.CalculationMethod == RfqCalculationMethod.Margin.ToString() &&
                    priceBreak.Percent < salesperson.MinMarginAllowed ||
                    priceBreak.CalculationMethod == RfqCalculationMethod.Margin.ToString() &&
                    priceBreak.Percent >= 100))
            {
                return this.CreateErrorServiceResult(result, SubCode.RfqServiceInvalidDiscount, MessageProvider.Current.Rfq_InvalidDiscount);
            }

            // MinimumPriceAllowed comes from the quote line result loaded before this update, so
            // the floor reflects pricing as it stood when the request arrived.
            if (parameter.PricingRfq.PriceBreaks.Any(o => o.Price < result.GetQuoteLineResult.PricingRfq.MinimumPriceAllowed))
            {
                return this.CreateErrorServiceResult(result, SubCode.Rfq_InvalidLinePrice, MessageProvider.Current.Rfq_InvalidLinePrice);
            }

            // Either a new RFQ row is created and linked to the line, or the existing one is
            // cleared, so earlier breaks never mix with the new ones.
            OrderLineRfq orderLineRfq = result.QuoteLine.OrderLineRfq;
            if (orderLineRfq == null)
            {
                orderLineRfq = unitOfWork.GetRepository<OrderLineRfq>().Create();
                orderLineRfq.OrderLineId = result.QuoteLine.Id;
                unitOfWork.GetRepository<OrderLineRfq>().Insert(orderLineRfq);
            }
            else
            {
                orderLineRfq.Clear();
            }

            // Each break is stored as a pair of its starting quantity and its price.
            orderLineRfq.SetBreakPrices(parameter.PricingRfq.PriceBreaks.Select(o => new KeyValuePair<decimal, decimal>(o.StartQty, o.Price)).ToList());

            // The upper quantity limit is the EndQty of the last break in the list, so the list
            // order matters.
            orderLineRfq.MaxQty = parameter.PricingRfq.PriceBreaks.Last().EndQty;

            // Reprices only this line of the quote's order, including taxes when VAT is enabled.
            GetCartPricingResult getCartPricingResult = this.pricingPipeline.GetCartPricing(new GetCartPricingParameter(result.QuoteLine.CustomerOrder)
            {
                OrderLineId = result.QuoteLine.Id,
                CalculateTaxes = this.taxesSettings.IsVatEnabled()
            });

            if (getCartPricingResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getCartPricingResult.SubCode, getCartPricingResult.Message);
            }

            // Reloaded so that later handlers and the caller see the new prices.
            result.GetQuoteLineResult = this.quoteService.GetQuoteLine(new GetQuoteLineParameter { QuoteId = parameter.QuoteId, QuoteLineId = parameter.QuoteLineDto.OrderLineId });

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
