/*
 * Applies a new ordered quantity to a quote line. It picks a unit of measure and clamps the
 * quantity to the product's minimum and maximum in base units. It applies rounding rules and, when
 * RFQ pricing exists, checks the result against the RFQ quantity range. It then saves the quantity
 * and unit and reprices the line. A request without QtyOrdered skips every step.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;
using System;
using System.Linq;

namespace Jalnotec.Rfq.Services.Handlers.UpdateQuoteLineHandler
{
    [DependencyName(nameof(UpdateQtyOrdered))]
    public sealed class UpdateQtyOrdered : HandlerBase<UpdateQuoteLineParameter, UpdateQuoteLineResult>
    {
        private readonly IRoundingRulesProvider roundingRulesProvider;
        private readonly IOrderLineUtilities orderLineUtilities;
        private readonly IPricingPipeline pricingPipeline;
        private readonly TaxesSettings taxesSettings;

        public UpdateQtyOrdered(
            IRoundingRulesProvider roundingRulesProvider,
            IOrderLineUtilities orderLineUtilities,
            IPricingPipeline pricingPipeline,
            TaxesSettings taxesSettings)
        {
            this.roundingRulesProvider = roundingRulesProvider;
            this.orderLineUtilities = orderLineUtilities;
            this.pricingPipeline = pricingPipeline;
            this.taxesSettings = taxesSettings;
        }

        public override int Order
        {
            get { return 600; }
        }

        public override UpdateQuoteLineResult Execute(IUnitOfWork unitOfWork, UpdateQuoteLineParameter parameter, UpdateQuoteLineResult result)
        {
            if (!parameter.QuoteLineDto.QtyOrdered.HasValue)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            OrderLine quoteLine = result.QuoteLine;

            // The unit comes from the request first, then the line, then the product, with blank
            // values treated as missing.
            string unitOfMeasure = !string.IsNullOrWhiteSpace(parameter.QuoteLineDto.UnitOfMeasure) ? parameter.QuoteLineDto.UnitOfMeasure : !string.IsNullOrWhiteSpace(quoteLine.UnitOfMeasure) ? quoteLine.UnitOfMeasure : quoteLine.Product.UnitOfMeasure;
            decimal quantity = parameter.QuoteLineDto.QtyOrdered.Value;

            // Product limits are in base units, so the quantity is converted using the matching
            // unit's factor, or 1 when no positive factor exists.
            if (quoteLine.Product.MinimumOrderQty > 0 || quoteLine.Product.MaximumOrderQty > 0)
            {
                decimal qtyPerBaseUnitOfMeasure = quoteLine.Product.ProductUnitOfMeasures.FirstOrDefault(o => o.UnitOfMeasure == unitOfMeasure && o.QtyPerBaseUnitOfMeasure > 0)?.QtyPerBaseUnitOfMeasure ?? 1;
                // Minimum example: limit 10, factor 4, requested 2; 2×4=8 is below 10, so the
                // quantity becomes Ceiling(10/4)=3.
                if (quoteLine.Product.MinimumOrderQty > 0 && quantity * qtyPerBaseUnitOfMeasure < quoteLine.Product.MinimumOrderQty)
                {
                    quantity = Math.Ceiling(quoteLine.Product.MinimumOrderQty / qtyPerBaseUnitOfMeasure);
                }

                // Maximum example: limit 20, factor 6, requested 5; 30 exceeds 20, so the quantity
                // becomes Floor(20/6)=3. This check runs after the minimum, so the maximum wins
                // when both apply.
                if (quoteLine.Product.MaximumOrderQty > 0 && quantity * qtyPerBaseUnitOfMeasure > quoteLine.Product.MaximumOrderQty)
                {
                    quantity = Math.Floor(quoteLine.Product.MaximumOrderQty / qtyPerBaseUnitOfMeasure);
                }
            }

            decimal roundedQuantity = this.roundingRulesProvider.ApplyRoundingRules(quoteLine.Product, unitOfMeasure, quantity);

            // RFQ bounds apply to the rounded quantity. A MaxQty of zero means no upper limit, and
            // BreakQty01 sets the lowest allowed quantity.
            if (quoteLine.OrderLineRfq != null)
            {
                if (quoteLine.OrderLineRfq.MaxQty > 0 && roundedQuantity > quoteLine.OrderLineRfq.MaxQty)
                {
                    return this.CreateErrorServiceResult(result, SubCode.RfqServiceQuoteLineQtyGreaterThanMaxQty, MessageProvider.Current.Rfq_QuoteLine_QtyGreaterThanMaxQty);
                }

                if (roundedQuantity < quoteLine.OrderLineRfq.BreakQty01)
                {
                    return this.CreateErrorServiceResult(result, SubCode.Rfq_QuoteLine_QtyLessThanMinQty, MessageProvider.Current.Rfq_QuoteLine_QtyLessThanMinQty);
                }
            }

            this.orderLineUtilities.SetQtyOrdered(quoteLine, roundedQuantity);
            quoteLine.UnitOfMeasure = unitOfMeasure;

            // The line is repriced after the quantity and unit change, including taxes when VAT is
            // enabled.
            GetCartPricingResult getCartPricingResult = this.pricingPipeline.GetCartPricing(new GetCartPricingParameter(quoteLine.CustomerOrder)
            {
                OrderLineId = quoteLine.Id,
                CalculateTaxes = this.taxesSettings.IsVatEnabled()
            });

            if (getCartPricingResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getCartPricingResult.SubCode, getCartPricingResult.Message);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
