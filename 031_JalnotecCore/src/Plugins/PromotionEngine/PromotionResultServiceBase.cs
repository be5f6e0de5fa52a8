/*
 * Base for promotion result services that change cart order prices. Subclasses implement apply and
 * clear, while the protected helpers here reprice order lines through the pricing pipeline, write
 * discounted unit and total prices, and link lines to CustomerOrderPromotion records whose amounts
 * come from the promotion amount provider. Both applying and clearing fetch fresh regular prices
 * keyed by order line id, so pricing has to return an entry for every line passed in. The five
 * discount hooks return zero unless a subclass overrides them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.PromotionEngine
{
    public abstract class PromotionResultServiceBase:IPromotionResultService, IDependency
    {
        protected readonly IPricingPipeline PricingPipeline;
        protected readonly IPromotionAmountProvider PromotionProvider;
        protected readonly IUnitOfWork UnitOfWork;
        public abstract string DisplayName { get; }
        public abstract Dictionary<string, PromotionResultParameter> ParameterDescriptions { get; }

        public abstract void ApplyPromotionResult(CustomerOrder customerOrder);

        public abstract void ClearPromotionResult(CustomerOrder customerOrder);

        protected PromotionResultServiceBase(IPricingPipeline pricingPipeline, IPromotionAmountProvider promotionProvider)
        {
            this.PricingPipeline = pricingPipeline;
            this.PromotionProvider = promotionProvider;
            // The unit of work comes from the service locator at construction, not from the
            // constructor arguments. It is shared by every helper call on this instance.
            this.UnitOfWork = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();
        }

        public PromotionResult PromotionResult { get; set; }

        public virtual decimal AmountOffShipping(CustomerOrder customerOrder)
        {
            return decimal.Zero;
        }

        public virtual decimal PercentOffShipping(CustomerOrder customerOrder)
        {
            return decimal.Zero;
        }

        public virtual decimal AmountOffOrder(CustomerOrder customerOrder)
        {
            return decimal.Zero;
        }

        public virtual decimal PercentOffOrder(CustomerOrder customerOrder)
        {
            return decimal.Zero;
        }

        public virtual decimal ProductDiscount(CustomerOrderPromotion customerOrderPromotion)
        {
            return decimal.Zero;
        }

        protected virtual IDictionary<Guid, ProductPriceDto> GetPricingServiceResult(IEnumerable<OrderLine> orderLines)
        {
            var productPriceParameter = new GetProductPricingParameter();
            // Keys are order line ids, not product ids, so two lines of the same product are
            // priced separately. Duplicate line ids make ToDictionary throw.
            productPriceParameter.PricingServiceParameters = orderLines.ToDictionary(o => o.Id, o => (PricingServiceParameter)new PricingServiceParameterWithOrderLine(o.ProductId)
            {
                OrderLine = o
            });
            var realTimePricing = this.PricingPipeline.GetProductPricing(productPriceParameter);
            // An Error result throws here instead of returning a dictionary.
            PipelineHelper.VerifyResults(realTimePricing);
            return realTimePricing.ProductPriceDtos;
        }

        /// <summary>
        /// Reprices each line to the promotion's discounted price and records the promotion against
        /// it. Amount must be set and non-zero, and an empty line set returns before any pricing
        /// call.
        /// </summary>
        protected virtual void ApplyDiscountToOrderLines(PromotionResult promotionResult, IEnumerable<OrderLine> orderLines, CustomerOrder customerOrder)
        {
            if (!promotionResult.Amount.HasValue)
            {
                throw new ArgumentNullException("Amount");
            }
            if (promotionResult.Amount.Value == decimal.Zero)
            {
                throw new ArgumentOutOfRangeException("Amount");
            }
            // Materialised once because the lines are both sent for pricing and looped over.
            var list = orderLines as IList<OrderLine> ?? orderLines.ToList();
            if (!list.Any())
            {
                return;
            }

            var pricingServiceResult = this.GetPricingServiceResult(list);
            // This lookup runs once, before the loop. The first line attaches the record, and once
            // it has an OrderLineId, later lines get new records instead.
            var appliedPromotion = customerOrder.CustomerOrderPromotions.FirstOrDefault(p => p.PromotionId == promotionResult.PromotionId);
            foreach (var orderLine in list)
            {
                // First throws if the pricing result has no entry for this line's id.
                var productPriceDto = pricingServiceResult.First(o => o.Key == orderLine.Id).Value;
                // A null IsPercent counts as a fixed amount. With a fixed amount, a regular price
                // of 50 and Amount 5 gives 45. With a percent, Amount 10 is passed to
                // ApplyDiscount as 0.10.
                var price = promotionResult.IsPercent.GetValueOrDefault()
                                ? NumberHelper.ApplyDiscount(productPriceDto.UnitRegularPrice, promotionResult.Amount.Value / 100)
                                : productPriceDto.UnitRegularPrice - promotionResult.Amount.Value;
                // A line already under a promotion keeps it only when its current net price is
                // strictly lower. For example, net 40 against a new 45 skips the line, while net
                // 45 against 45 replaces it. On replacement, the line's first order promotion is
                // removed from the order and deleted through the unit of work.
                if (orderLine.PromotionResult != null)
                {
                    if (orderLine.UnitNetPrice < price)
                    {
                        continue;
                    }
                    var orderLinePromotion = customerOrder.CustomerOrderPromotions.FirstOrDefault(p => p.OrderLineId == orderLine.Id);
                    if (orderLinePromotion != null)
                    {
                        customerOrder.CustomerOrderPromotions.Remove(orderLinePromotion);
                        this.UnitOfWork.GetRepository<CustomerOrderPromotion>().Delete(orderLinePromotion);
                    }
                }
                orderLine.PromotionResult = promotionResult;
                orderLine.UnitListPrice = productPriceDto.UnitListPrice;
                orderLine.UnitRegularPrice = productPriceDto.UnitRegularPrice;
                orderLine.UnitNetPrice = price;
                // Clamped at zero, so a fixed 60 off a regular price of 50 gives 0, not -10.
                orderLine.UnitNetPrice = orderLine.UnitNetPrice < decimal.Zero ? decimal.Zero : orderLine.UnitNetPrice;
                // Totals are unit price times quantity, rounded to currency; for example, net 45
                // with quantity 3 gives 135.
                orderLine.TotalRegularPrice = NumberHelper.RoundCurrency(orderLine.UnitRegularPrice * orderLine.QtyOrdered);
                orderLine.TotalNetPrice = NumberHelper.RoundCurrency(orderLine.UnitNetPrice * orderLine.QtyOrdered);
                this.AddOrUpdateCustomerOrderPromotion(customerOrder, appliedPromotion, orderLine, promotionResult);
            }
        }

        /// <summary>
        /// First zeroes the amount of every existing order promotion on the line. Then it reuses
        /// the pre-found record if that record has no line yet; otherwise it creates a new record
        /// and adds it to the order.
        /// </summary>
        protected virtual void AddOrUpdateCustomerOrderPromotion(CustomerOrder customerOrder, CustomerOrderPromotion appliedPromotion, OrderLine orderLine, PromotionResult promotionResult)
        {
            foreach (var orderPromotion in customerOrder.CustomerOrderPromotions.Where(p => p.OrderLineId == orderLine.Id))
            {
                orderPromotion.Amount = 0M;
            }
            if (appliedPromotion != null)
            {
                // A record already tied to a line, even this one, is not reused, and control falls
                // through to creating a new one.
                if (!appliedPromotion.OrderLineId.HasValue)
                {
                    appliedPromotion.OrderLineId = orderLine.Id;
                    appliedPromotion.OrderLine = orderLine;
                    appliedPromotion.Amount = this.PromotionProvider.GetAppliedAmount(appliedPromotion);
                    return;
                }
            }
            var entity = new CustomerOrderPromotion
            {
                CustomerOrderId = customerOrder.Id,
                CustomerOrder = customerOrder,
                PromotionId = promotionResult.PromotionId,
                Promotion = this.UnitOfWork.GetRepository<Promotion>().Get(promotionResult.PromotionId),
                OrderLineId = orderLine.Id,
                OrderLine = orderLine
            };
            // Computed after the order, promotion and line links are filled in, so the provider
            // receives the complete entity.
            entity.Amount = this.PromotionProvider.GetAppliedAmount(entity);
            customerOrder.CustomerOrderPromotions.Add(entity);
        }

        /// <summary>
        /// Detaches lines from the given promotion result and resets their net unit price to a
        /// freshly priced regular price. Totals and order-promotion records are left as they are.
        /// </summary>
        protected virtual void ClearDiscountFromOrderLines(PromotionResult promotionResult, CustomerOrder customerOrder)
        {
            // The list is materialised before the loop clears PromotionResult, which the filter
            // reads. A lazy query re-run by the pricing call would then match no lines.
            var list = customerOrder.OrderLines.Where(o => o.PromotionResult?.Id == promotionResult.Id).ToList();
            if (!list.Any())
            {
                return;
            }
            foreach (var orderLine in list)
            {
                orderLine.PromotionResult = null;
            }
            var pricingServiceResult = this.GetPricingServiceResult(list);
            foreach (var orderLine in list)
            {
                var productPriceDto = pricingServiceResult.First(o => o.Key == orderLine.Id).Value;
                orderLine.UnitNetPrice = productPriceDto.UnitRegularPrice;
            }
        }

        /// <summary>
        /// Computes the discount value for one order promotion. Amount must be set and non-zero.
        /// The method returns zero when the record has no line, when its line is under a different
        /// promotion result or none, or when the product requires a quote.
        /// </summary>
        protected virtual decimal GetPercentOrAmountProductDiscount(PromotionResult promotionResult, CustomerOrderPromotion customerOrderPromotion)
        {
            if (!promotionResult.Amount.HasValue)
            {
                throw new ArgumentNullException("Amount");
            }
            if (promotionResult.Amount.Value == decimal.Zero)
            {
                throw new ArgumentOutOfRangeException("Amount");
            }
            if (customerOrderPromotion.OrderLine == null || customerOrderPromotion.OrderLine.PromotionResult?.Id != promotionResult.Id || customerOrderPromotion.OrderLine.Product.IsQuoteRequired)
            {
                return decimal.Zero;
            }
            var orderLines = new List<OrderLine>() { customerOrderPromotion.OrderLine };
            var keyValuePair = this.GetPricingServiceResult(orderLines).FirstOrDefault(o => o.Key == customerOrderPromotion.OrderLine.Id);
            // A missing pricing entry leaves the default pair, whose null Value yields a price of
            // zero.
            var num = keyValuePair.Value?.UnitRegularPrice ?? decimal.Zero;
            if (!promotionResult.IsPercent.GetValueOrDefault())
            {
                // A fixed amount applies per unit: quantity 3 with Amount 5 gives 15, regardless
                // of the line's price.
                return NumberHelper.RoundCurrency(customerOrderPromotion.OrderLine.QtyOrdered * promotionResult.Amount.Value);
            }
            // For a percent, Amount 10 becomes 0.10; GetDiscount's result for the regular price is
            // multiplied by quantity and then rounded.
            return NumberHelper.RoundCurrency(customerOrderPromotion.OrderLine.QtyOrdered * NumberHelper.GetDiscount(num, promotionResult.Amount.Value / 100M));
        }
    }
}
