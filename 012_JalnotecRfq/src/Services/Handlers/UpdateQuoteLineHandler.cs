/*
 * Updates one quote line: it loads the line through the GetQuoteLine handler, checks that the
 * OrderLine entity belongs to the requested quote, and merges cost code and notes. When a quantity
 * is supplied it rounds it, checks it against the line's RFQ maximum, stores it with its unit of
 * measure and reprices the quote. The loaded OrderLine and lookup result stay on result.QuoteLine
 * and result.QuoteLineResult, where UpdateQuoteLinePriceHandler reads them without null checks.
 * Any failure returns an error result and stops the chain.
 */
namespace Jalnotec.Rfq.Services.Handlers
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;

    [DependencyName("UpdateQuoteLineHandler")]
    public class UpdateQuoteLineHandler : HandlerBase<UpdateQuoteLineParameter, UpdateQuoteLineResult>
    {
        protected readonly IHandlerFactory HandlerFactory;
        protected readonly IPricingPipeline PricingPipeline;
        protected readonly CartSettings CartSettings;
        protected readonly IRoundingRulesProvider RoundingRulesProvider;
        protected readonly IOrderLineUtilities OrderLineUtilities;

        public UpdateQuoteLineHandler(IHandlerFactory handlerFactory, IRoundingRulesProvider roundingRulesProvider, IOrderLineUtilities orderLineUtilities ,IPricingPipeline pricingPipeline, CartSettings cartSettings)
        {
            this.HandlerFactory = handlerFactory;
            this.RoundingRulesProvider = roundingRulesProvider;
            this.OrderLineUtilities = orderLineUtilities;
            this.PricingPipeline = pricingPipeline;
            this.CartSettings = cartSettings;
        }

        public override int Order => 500;

        public override UpdateQuoteLineResult Execute(IUnitOfWork unitOfWork, UpdateQuoteLineParameter parameter, UpdateQuoteLineResult result)
        {
            var quoteParameter = new GetQuoteLineParameter { QuoteId = parameter.QuoteId, QuoteLineId = parameter.QuoteLineDto.OrderLineId };
            // The lookup outcome is kept on the result, so a failure surfaces the lookup's own sub
            // code and message.
            result.QuoteLineResult = this.HandlerFactory.GetHandler<IHandler<GetQuoteLineParameter, GetQuoteLineResult>>().Execute(unitOfWork, quoteParameter, new GetQuoteLineResult());
            if (result.QuoteLineResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<UpdateQuoteLineResult>(result, result.QuoteLineResult.SubCode, result.QuoteLineResult.Message);
            }
          
            result.QuoteLine = unitOfWork.GetRepository<OrderLine>().Get(parameter.QuoteLineDto.OrderLineId);
            // Rejects a line id that exists but belongs to another quote, as well as a missing
            // line or order.
            if (result.QuoteLine == null || result.QuoteLine.CustomerOrder == null || result.QuoteLine.CustomerOrder.Id != parameter.QuoteId)
            {
                return this.CreateErrorServiceResult<UpdateQuoteLineResult>(result, SubCode.RfqQuoteLineNotFound, MessageProvider.Current.Rfq_QuoteLine_NotFound);
            }

            // The ?? falls back only on null, so an empty string from the DTO does overwrite the
            // stored cost code or notes.
            result.QuoteLine.CostCode = parameter.QuoteLineDto.CostCode ?? result.QuoteLine.CostCode;
            result.QuoteLine.Notes = parameter.QuoteLineDto.Notes ?? result.QuoteLine.Notes;
            if (parameter.QuoteLineDto.QtyOrdered.HasValue)
            {
                // Unit of measure precedence: the requested one if not blank, else the line's
                // current one, else the product's own.
                var unitOfMeasure = !parameter.QuoteLineDto.UnitOfMeasure.IsBlank()
                        ? parameter.QuoteLineDto.UnitOfMeasure
                        : (!result.QuoteLine.UnitOfMeasure.IsBlank() ? result.QuoteLine.UnitOfMeasure : result.QuoteLine.Product.UnitOfMeasure);
                // Rounding runs before the maximum check, so the cap applies to the quantity that
                // would actually be stored.
                var quantity = this.RoundingRulesProvider.ApplyRoundingRules(result.QuoteLine.Product, unitOfMeasure, parameter.QuoteLineDto.QtyOrdered.Value);

                var entity = unitOfWork.GetTypedRepository<Data.Repositories.Interfaces.IOrderLineRfqRepository>().GetOrderLineRfqByOrderLineId(result.QuoteLine.Id);
                // A MaxQty of zero or less means no cap; with MaxQty 50, a request that rounds to
                // 60 is rejected and the line keeps its old quantity.
                if (entity != null && entity.MaxQty > 0 && quantity > entity.MaxQty)
                {
                    return this.CreateErrorServiceResult<UpdateQuoteLineResult>(result, SubCode.RfqQuoteLineQtyGreaterThanMaxQty, MessageProvider.Current.Rfq_QuoteLine_QtyGreaterThanMaxQty);
                }

                this.OrderLineUtilities.SetQtyOrdered(result.QuoteLine, quantity);
                result.QuoteLine.UnitOfMeasure = unitOfMeasure;

                // Recalculates only this line plus the order total, so the line's price follows
                // its new quantity.
                var pricingParmeters = new GetCartPricingParameter(result.QuoteLine.CustomerOrder) { CalculateOrderLines = true, CalculateOrderTotal = true, OrderLineId = result.QuoteLine.Id };
                this.PricingPipeline.GetCartPricing(pricingParmeters);
            }

            // Without QtyOrdered only cost code and notes change and the pricing pipeline is not
            // called.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
