/*
 * Serves as a base for promotion results that discount order lines by a fixed amount or by a
 * percentage of each line's regular price. Unit prices come from the pricing pipeline, keyed by
 * order line id. ApplyDiscountToOrderLines uses them to set line prices, totals and VAT, then
 * records each line's discount as a CustomerOrderPromotion. ClearDiscountFromOrderLines detaches
 * lines and resets their unit net price. The order, shipping and product amount methods return
 * zero unless a subclass overrides them, and every repository call in the class uses the unit of
 * work taken at construction.
 */
namespace Jalnotec.Core.Plugins.PromotionEngine
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Pricing;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;

    public abstract class PromotionResultServiceBase : IPromotionResultService
    {
        protected readonly IPricingPipeline PricingPipeline;
        protected readonly IPromotionAmountProvider PromotionProvider;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly TaxesSettings TaxesSettings;
        protected readonly IProductUtilities productUtilities;

        /// <summary>
        /// Resolves TaxesSettings and IUnitOfWorkFactory from DependencyLocator.Current and chains
        /// to the full constructor.
        /// </summary>
        protected PromotionResultServiceBase(IPricingPipeline pricingPipeline, IPromotionAmountProvider promotionProvider)
            : this(pricingPipeline, promotionProvider, DependencyLocator.Current.GetInstance<TaxesSettings>(), DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>())
        {
        }

        protected PromotionResultServiceBase(IPricingPipeline pricingPipeline, IPromotionAmountProvider promotionProvider, TaxesSettings taxesSettings, IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.PricingPipeline = pricingPipeline;
            this.PromotionProvider = promotionProvider;
            this.TaxesSettings = taxesSettings;
            // One unit of work is taken here and reused for every repository lookup, insert and
            // delete this instance makes.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            // Resolved from the locator in either constructor; it is used only to skip lines whose
            // product requires a quote.
            this.productUtilities = DependencyLocator.Current.GetInstance<IProductUtilities>();
        }

        public PromotionResult PromotionResult { get; set; }

        public abstract string DisplayName { get; }
        public abstract Dictionary<string, PromotionResultParameter> ParameterDescriptions { get; }

        /// <summary>
        /// Each of these defaults returns zero, meaning no discount of that kind, until a subclass
        /// overrides it.
        /// </summary>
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

        public abstract void ApplyPromotionResult(CustomerOrder customerOrder);

        public abstract void ClearPromotionResult(CustomerOrder customerOrder);

        /// <summary>
        /// Builds one PricingServiceParameter per order line, each carrying the line itself, and
        /// returns the pipeline's ProductPriceDto map keyed by order line id; ToDictionary throws
        /// if two lines share an id.
        /// </summary>
        protected virtual IDictionary<Guid, ProductPriceDto> GetPricingServiceResult(IEnumerable<OrderLine> orderLines)
        {
            var parameter = new GetProductPricingParameter(true)
            {
                PricingServiceParameters = orderLines.ToDictionary(o => o.Id, o => new PricingServiceParameter(o.ProductId) { OrderLine = o })
            };

            var result = this.PricingPipeline.GetProductPricing(parameter);
            PipelineHelper.VerifyResults(result);

            return result.ProductPriceDtos;
        }

        /// <summary>
        /// Amount must be present and non-zero; an empty set of lines returns before the pipeline
        /// is called.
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

            // The sequence is materialized once, so repricing and the update loop work on the same
            // lines.
            var lines = orderLines as IList<OrderLine> ?? orderLines.ToList();

            if (!lines.Any())
            {
                return;
            }

            var pricingServiceResult = this.GetPricingServiceResult(lines);
            // This record is looked up once, before the loop. After the first line binds an
            // unbound record in AddOrUpdateCustomerOrderPromotion, that record has an OrderLineId,
            // so every later line gets a new record.
            var appliedPromotion = customerOrder.CustomerOrderPromotions.FirstOrDefault(p => p.PromotionId == promotionResult.PromotionId && p.PromotionResultId == promotionResult.Id);

            foreach (var orderLine in lines)
            {
                // First throws InvalidOperationException if pricing returned no entry for this
                // line.
                var productPriceDto = pricingServiceResult.First(o => o.Key == orderLine.Id).Value;
                // With IsPercent, Amount is a percentage, so 15 is passed as 0.15. Otherwise it is
                // a fixed amount subtracted per unit: a regular price of 50 and an amount of 60
                // give -10, which is clamped to zero below.
                var unitNetPrice = promotionResult.IsPercent.GetValueOrDefault()
                    ? NumberHelper.ApplyDiscount(productPriceDto.UnitRegularPrice, promotionResult.Amount.Value / 100)
                    : productPriceDto.UnitRegularPrice - promotionResult.Amount.Value;

                // A line already under a promotion keeps it when its current net price is lower
                // than the new one. On an equal or higher price, the line's existing
                // CustomerOrderPromotion record is removed from the order and deleted before the
                // new result takes over.
                if (orderLine.PromotionResult != null)
                {
                    if (orderLine.UnitNetPrice < unitNetPrice)
                    {
                        continue;
                    }

                    var matchingCustomerOrderPromotion = customerOrder.CustomerOrderPromotions.FirstOrDefault(p => p.OrderLineId == orderLine.Id);
                    if (matchingCustomerOrderPromotion != null)
                    {
                        customerOrder.CustomerOrderPromotions.Remove(matchingCustomerOrderPromotion);
                        this.UnitOfWork.GetRepository<CustomerOrderPromotion>().Delete(matchingCustomerOrderPromotion);
                    }
                }

                orderLine.PromotionResult = promotionResult;
                orderLine.UnitListPrice = productPriceDto.UnitListPrice;
                orderLine.UnitRegularPrice = productPriceDto.UnitRegularPrice;
                orderLine.UnitNetPrice = unitNetPrice < decimal.Zero ? decimal.Zero : unitNetPrice;
                // Totals are unit price times quantity, rounded to currency; the unit prices
                // themselves are not rounded.
                orderLine.TotalRegularPrice = NumberHelper.RoundCurrency(orderLine.UnitRegularPrice * orderLine.QtyOrdered);

                orderLine.TotalNetPrice = NumberHelper.RoundCurrency(orderLine.UnitNetPrice * orderLine.QtyOrdered);

                // VAT is refreshed only when it is enabled and the line has VAT data. With a rate
                // of 20 the factor is 1.2, so a net price of 10.00 and a quantity of 3 give 12.00
                // per unit and 36.00 with VAT, for a VAT amount of 36.00 - 30.00 = 6.00.
                if (this.TaxesSettings.IsVatEnabled() && orderLine.OrderLineVat != null)
                {
                    var vatFactor = (orderLine.OrderLineVat.VatRate / 100) + 1;
                    orderLine.UnitPriceWithVat = orderLine.UnitNetPrice * vatFactor;
                    orderLine.NetPriceWithVat = NumberHelper.RoundCurrency(orderLine.UnitPriceWithVat * orderLine.QtyOrdered);
                    orderLine.OrderLineVat.VatAmount = NumberHelper.RoundCurrency(orderLine.NetPriceWithVat - orderLine.TotalNetPrice);
                }

                this.AddOrUpdateCustomerOrderPromotion(customerOrder, appliedPromotion, orderLine, promotionResult);
            }
        }

        /// <summary>
        /// Does nothing for a null result. Existing records for the line have their amount zeroed
        /// first, so among this line's records only the one bound or created here carries the
        /// amount computed by the promotion provider.
        /// </summary>
        protected virtual void AddOrUpdateCustomerOrderPromotion(CustomerOrder customerOrder, CustomerOrderPromotion appliedPromotion, OrderLine orderLine, PromotionResult promotionResult)
        {
            if (promotionResult == null)
            {
                return;
            }

            if (orderLine != null)
            {
                var matchingCustomerOrderPromotions = customerOrder.CustomerOrderPromotions.Where(p => p.OrderLineId == orderLine.Id);
                foreach (var matchingCustomerOrderPromotion in matchingCustomerOrderPromotions)
                {
                    matchingCustomerOrderPromotion.Amount = default(decimal);
                }
            }

            // An existing record not yet tied to a line is reused and bound to this line;
            // otherwise a new record is created, added to the order and inserted through the unit
            // of work.
            if (appliedPromotion != null && appliedPromotion.OrderLineId == null)
            {
                appliedPromotion.OrderLineId = orderLine?.Id;
                appliedPromotion.OrderLine = orderLine;
                appliedPromotion.PromotionResultId = promotionResult.Id;
                appliedPromotion.PromotionResult = promotionResult;
                appliedPromotion.Amount = PromotionProvider.GetAppliedAmountForCustomerOrderPromotion(appliedPromotion, promotionResult.PromotionResultType);
            }
            else
            {
                var customerOrderPromotion = new CustomerOrderPromotion()
                {
                    CustomerOrderId = customerOrder.Id,
                    CustomerOrder = customerOrder,
                    PromotionId = promotionResult.PromotionId,
                    Promotion = this.UnitOfWork.GetRepository<Promotion>().Get(promotionResult.PromotionId),
                    OrderLineId = orderLine?.Id,
                    OrderLine = orderLine,
                    PromotionResultId = promotionResult.Id,
                    PromotionResult = promotionResult
                };

                // The amount is computed after all links are set, so the provider receives the
                // complete record.
                customerOrderPromotion.Amount = PromotionProvider.GetAppliedAmountForCustomerOrderPromotion(customerOrderPromotion, promotionResult.PromotionResultType);

                customerOrder.CustomerOrderPromotions.Add(customerOrderPromotion);
                this.UnitOfWork.GetRepository<CustomerOrderPromotion>().Insert(customerOrderPromotion);
            }
        }

        /// <summary>
        /// Lines are matched by promotion result id; if none match, the pricing pipeline is not
        /// called.
        /// </summary>
        protected virtual void ClearDiscountFromOrderLines(PromotionResult promotionResult, CustomerOrder customerOrder)
        {
            var lines = customerOrder.OrderLines.Where(o => o.PromotionResult?.Id == promotionResult.Id).ToList();
            if (!lines.Any())
            {
                return;
            }

            // PromotionResult is cleared before repricing, so the lines sent to the pricing
            // pipeline no longer reference this result; afterwards only UnitNetPrice is reset, to
            // the regular price.
            foreach (var orderLine in lines)
            {
                orderLine.PromotionResult = null;
            }

            var pricingServiceResult = this.GetPricingServiceResult(lines);

            foreach (var orderLine in lines)
            {
                var productPriceDto = pricingServiceResult.First(o => o.Key == orderLine.Id).Value;
                orderLine.UnitNetPrice = productPriceDto.UnitRegularPrice;
            }
        }

        /// <summary>
        /// Applies the same Amount checks as ApplyDiscountToOrderLines. Returns zero when the
        /// record has no line, when the line is under a different promotion result, or when its
        /// product requires a quote.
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

            if (customerOrderPromotion.OrderLine == null || customerOrderPromotion.OrderLine.PromotionResult?.Id != promotionResult.Id || this.productUtilities.IsQuoteRequired(customerOrderPromotion.OrderLine.Product))
            {
                return decimal.Zero;
            }

            var lines = new List<OrderLine>() { customerOrderPromotion.OrderLine };

            // A missing pricing entry yields a default pair whose Value is null, so the unit price
            // falls back to zero.
            var unitPrice = this.GetPricingServiceResult(lines)
                .FirstOrDefault(o => o.Key == customerOrderPromotion.OrderLine.Id).Value?.UnitRegularPrice
                            ?? decimal.Zero;

            // A fixed amount applies per unit, so a quantity of 3 and an amount of 5.00 give
            // 15.00. A percentage is passed to GetDiscount as a fraction with the regular unit
            // price, so 10 becomes 0.10, and that result is multiplied by the quantity and
            // rounded.
            return !promotionResult.IsPercent.GetValueOrDefault()
                ? NumberHelper.RoundCurrency(customerOrderPromotion.OrderLine.QtyOrdered * promotionResult.Amount.Value)
                : NumberHelper.RoundCurrency(customerOrderPromotion.OrderLine.QtyOrdered * NumberHelper.GetDiscount(unitPrice, promotionResult.Amount.Value / 100));
        }
    }
}
