/*
 * Reprices a cart's order lines during cart pricing and marks the cart for the recalculations that
 * follow. Execute chooses the lines to price, CalculatePrice sends them as one batch to the
 * product pricing pipeline and writes the returned prices back onto each line, then Execute sets
 * the cart's promotion, shipping and tax flags. ShouldOrderLineBePriced decides which lines
 * qualify from approval status, the promotion flag and whether a quote is required, unless a
 * forced recalculation overrides all three. When pricing fails, the error result is returned and
 * the cart flags are left unchanged.
 */
namespace Jalnotec.Plugins.Pipelines.Pricing.Pipes.GetCartPricingPipes
{
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Common.Helpers;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Pricing;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using System;

    public sealed class CalculateOrderLines : IPipe<GetCartPricingParameter, GetCartPricingResult>
    {
        /// <summary>
        /// Lazy, so the product utilities are resolved only when the quote-required check runs,
        /// which happens only for unforced lines that pass the earlier checks.
        /// </summary>
        private readonly Lazy<IProductUtilities> productUtilities;
        private readonly BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings;
        private readonly TaxesSettings taxesSettings;
        private readonly IPricingPipeline pricingPipeline;

        public CalculateOrderLines(Lazy<IProductUtilities> productUtilities, BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings, IPricingPipeline pricingPipeline, TaxesSettings taxesSettings)
        {
            this.productUtilities = productUtilities;
            this.budgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
            this.pricingPipeline = pricingPipeline;
            this.taxesSettings = taxesSettings;
        }

        public int Order => 100;

        public GetCartPricingResult Execute(IUnitOfWork unitOfWork, GetCartPricingParameter parameter, GetCartPricingResult result)
        {
            // A cart with no LastPricingOn is priced even when CalculateOrderLines is false, so a
            // cart is never left without any pricing.
            if (!parameter.CalculateOrderLines && result.Cart.LastPricingOn.HasValue)
            {
                return result;
            }

            // When OrderLineId is set, only that line is considered; if it matches no line or the
            // line does not qualify, the list is empty and the method returns below.
            result.OrderLinesToPrice = parameter.Cart.OrderLines.Where(o => this.ShouldOrderLineBePriced(o, parameter.ForceRecalculation) && (!parameter.OrderLineId.HasValue || o.Id == parameter.OrderLineId)).ToList();
            if (!result.OrderLinesToPrice.Any())
            {
                return result;
            }

            GetProductPricingResult getProductPricingResult = this.CalculatePrice(result.OrderLinesToPrice);
            if (getProductPricingResult.ResultCode != ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, getProductPricingResult.SubCode, getProductPricingResult.Message);
            }

            // Reached only after pricing succeeds. The shipping timestamp keeps its earlier value
            // unless shipping was requested, and the tax flag is ORed so a pending tax
            // recalculation is never cleared.
            parameter.Cart.RecalculatePromotions = true;
            parameter.Cart.ShippingCalculationNeededAsOf = parameter.CalculateShipping ? DateTimeProvider.Current.Now : parameter.Cart.ShippingCalculationNeededAsOf;
            parameter.Cart.RecalculateTax = parameter.CalculateTaxes || parameter.Cart.RecalculateTax;

            return result;
        }

        private GetProductPricingResult CalculatePrice(IList<OrderLine> orderLines)
        {
            // Entries are keyed by order line id, so Add throws if two lines share an id.
            GetProductPricingParameter pricingParameter = new GetProductPricingParameter(this.taxesSettings.IsVatEnabled()) { PricingServiceParameters = new Dictionary<Guid, PricingServiceParameter>() };
            foreach (OrderLine orderLine in orderLines)
            {
                pricingParameter.PricingServiceParameters.Add(orderLine.Id, new PricingServiceParameter(orderLine.Product.Id) { CustomerOrderId = orderLine.CustomerOrderId, OrderLine = orderLine });
            }

            GetProductPricingResult getProductResult = this.pricingPipeline.GetProductPricing(pricingParameter);
            if (getProductResult.ResultCode != ResultCode.Success)
            {
                return getProductResult;
            }

            // Results are matched back by key, and First throws if a key matches no line; lines
            // missing from the results keep their old prices.
            foreach (KeyValuePair<Guid, ProductPriceDto> pricingResult in getProductResult.ProductPriceDtos)
            {
                OrderLine orderLine = orderLines.First(o => o.Id.Equals(pricingResult.Key));
                ProductPriceDto productPriceDto = pricingResult.Value;

                if (orderLine.UnitListPrice != productPriceDto.UnitListPrice)
                {
                    orderLine.UnitListPrice = productPriceDto.UnitListPrice;
                }

                if (orderLine.UnitRegularPrice != productPriceDto.UnitRegularPrice)
                {
                    orderLine.UnitRegularPrice = productPriceDto.UnitRegularPrice;
                }

                // Net price is reset to the regular price, dropping any earlier discount, which is
                // why Execute then sets RecalculatePromotions.
                if (orderLine.UnitNetPrice != orderLine.UnitRegularPrice)
                {
                    orderLine.UnitNetPrice = orderLine.UnitRegularPrice;
                }

                // Totals must follow the unit price updates above. For example, UnitRegularPrice
                // 2.50 with QtyOrdered 4 gives 10.00 after RoundCurrency.
                if (orderLine.TotalRegularPrice != this.GetTotalRegularPrice(orderLine))
                {
                    orderLine.TotalRegularPrice = this.GetTotalRegularPrice(orderLine);
                }

                if (orderLine.TotalNetPrice != this.GetTotalNetPrice(orderLine))
                {
                    orderLine.TotalNetPrice = this.GetTotalNetPrice(orderLine);
                }

                // Uses the same VAT setting that built the pricing parameter, so VAT figures are
                // written only when VAT prices were requested.
                if (this.taxesSettings.IsVatEnabled())
                {
                    if (orderLine.UnitPriceWithVat != productPriceDto.UnitRegularPriceWithVat)
                    {
                        orderLine.UnitPriceWithVat = productPriceDto.UnitRegularPriceWithVat;
                    }

                    if (orderLine.NetPriceWithVat != NumberHelper.RoundCurrency(productPriceDto.ExtendedUnitRegularPriceWithVat))
                    {
                        orderLine.NetPriceWithVat = NumberHelper.RoundCurrency(productPriceDto.ExtendedUnitRegularPriceWithVat);
                    }

                    // Lines without an OrderLineVat record skip the VAT amount update.
                    if (orderLine.OrderLineVat != null
                        && orderLine.OrderLineVat.VatAmount != NumberHelper.RoundCurrency(productPriceDto.VatMinusExtendedUnitRegularPrice))
                    {
                        orderLine.OrderLineVat.VatAmount = NumberHelper.RoundCurrency(productPriceDto.VatMinusExtendedUnitRegularPrice);
                    }
                }
            }

            return getProductResult;
        }

        /// <summary>
        /// Checks run in order: forcing prices every line, then lines held for approval, promotion
        /// items and quote-required products are skipped.
        /// </summary>
        internal bool ShouldOrderLineBePriced(OrderLine orderLine, bool forceRecalculate)
        {
            if (forceRecalculate)
            {
                return true;
            }

            if (this.IsInAwaitingApprovalStatusAndNotUpdatePricingOnApproval(orderLine))
            {
                return false;
            }

            if (orderLine.IsPromotionItem)
            {
                return false;
            }

            if (this.IsQuoteRequiredAndNotInQuoteProposedAndNotInAwaitingApprovalStatus(orderLine))
            {
                return false;
            }

            return true;
        }

        private bool IsInAwaitingApprovalStatusAndNotUpdatePricingOnApproval(OrderLine orderLine)
        {
            // Lines with a default CreatedOn never match here. For example, an order in
            // AwaitingApproval of type "Order" is held only when UpdatePricingOnApproval is false,
            // but a "Quote" order is held whatever the setting. Status is compared ignoring case,
            // while Type must match exactly.
            return orderLine.CreatedOn != default(DateTimeOffset) && orderLine.CustomerOrder.Status.EqualsIgnoreCase("AwaitingApproval") &&
                   (!this.budgetsAndOrderApprovalSettings.UpdatePricingOnApproval || orderLine.CustomerOrder.Type == "Quote");
        }

        private bool IsQuoteRequiredAndNotInQuoteProposedAndNotInAwaitingApprovalStatus(OrderLine orderLine)
        {
            // Quote-required products are priced only while the order is QuoteProposed or
            // AwaitingApproval, and AwaitingApproval lines may already have been held by the
            // approval check.
            return this.productUtilities.Value.IsQuoteRequired(orderLine.Product) && !orderLine.CustomerOrder.Status.EqualsIgnoreCase("QuoteProposed") &&
                   !orderLine.CustomerOrder.Status.EqualsIgnoreCase("AwaitingApproval");
        }

        /// <summary>
        /// Unit regular price times quantity, rounded to currency.
        /// </summary>
        private decimal GetTotalRegularPrice(OrderLine orderLine)
        {
            return NumberHelper.RoundCurrency(orderLine.UnitRegularPrice * orderLine.QtyOrdered);
        }

        /// <summary>
        /// Unit net price times quantity, rounded to currency; after CalculatePrice it equals the
        /// regular total because net is set to regular.
        /// </summary>
        private decimal GetTotalNetPrice(OrderLine orderLine)
        {
            return NumberHelper.RoundCurrency(orderLine.UnitNetPrice * orderLine.QtyOrdered);
        }
    }
}
