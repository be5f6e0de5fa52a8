/*
 * Prices an order line either from the per-line OrderLineRfq break table or, when that table does
 * not apply, by handing the work to the pricing service the factory returns.
 * FallbackToNonRfqPricingService makes the choice. On the OrderLineRfq path, GetPriceBrackets
 * reads up to eleven numbered BreakQty/Amount property pairs by reflection.
 * GetPriceBracketByQtyOrdered then picks the bracket for the ordered quantity, and GetBreakPrices
 * turns the brackets into display-ready break prices. If the delegated result asks for a real-time
 * price, GetRealTimePricingServiceResult sends a single product request to the real-time service
 * and copies its first result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting.Groups.Catalog;

namespace Jalnotec.Plugins.Pricing
{
    [DependencyName("Rfq")]
    public class PricingServiceRfq : PricingServiceBase
    {
        /// <summary>
        /// Used only when the delegated service's result reports RequiresRealTimePrice.
        /// </summary>
        private readonly IRealTimePricingService realTimePricingService;
        public PricingServiceRfq(
            IUnitOfWorkFactory unitOfWorkFactory,
            ICurrencyFormatProvider currencyFormatProvider,
            IOrderLineUtilities orderLineUtilities,
            IPricingServiceFactory pricingServiceFactory,
            PricingSettings pricingSettings,
            IRealTimePricingService realTimePricingService)
            : base(unitOfWorkFactory, currencyFormatProvider, orderLineUtilities, pricingServiceFactory, pricingSettings)
        {
            this.realTimePricingService = realTimePricingService;
        }

        #region Public methods

        public override PricingServiceResult ProcessPriceCalculation(PricingServiceParameter pricingServiceParameter)
        {
            // The fallback result is returned as it is, unless it asks for a real-time price, in
            // which case it is discarded.
            if (FallbackToNonRfqPricingService(pricingServiceParameter))
            {
                var fallback = this.PricingServiceFactory.GetPricingService().CalculatePrice(pricingServiceParameter);

                if (fallback.RequiresRealTimePrice)
                    return this.GetRealTimePricingServiceResult(pricingServiceParameter);

                return fallback;
            }

            // A null order currency becomes an empty code. For "Job" orders the break list comes
            // back empty.
            var unitRegularBreakPrices = this.GetBreakPrices(this.OrderLine.OrderLineRfq, this.GetCurrency(this.OrderLine.CustomerOrder.Currency?.CurrencyCode ?? string.Empty));

            // Regular and list prices both take the chosen bracket's amount, and a null bracket
            // yields 0. For example, with brackets (1, 10.00), (10, 9.00) and (50, 8.00), a
            // quantity of 25 gives 9.00 for both.
            var unitRegularPriceBreak = this.GetPriceBracketByQtyOrdered(this.OrderLine.OrderLineRfq, pricingServiceParameter.QtyOrdered);

            var result = new PricingServiceResult
            {
                UnitRegularPrice = unitRegularPriceBreak?.Amount ?? 0.0m,
                UnitRegularBreakPrices = unitRegularBreakPrices,
                UnitListPrice = unitRegularPriceBreak?.Amount ?? 0.0m,
                UnitListBreakPrices = unitRegularBreakPrices,
                IsOnSale = false
            };

            // Display, extended and VAT prices use the order's currency.
            this.AddDisplayPrices(result, (ICurrency)this.GetCurrency(this.OrderLine.CustomerOrder.Currency?.CurrencyCode ?? string.Empty));
            this.AddExtendedPrices(pricingServiceParameter, result, (ICurrency)this.GetCurrency(this.OrderLine.CustomerOrder.Currency?.CurrencyCode ?? string.Empty));
            this.AddVatPrices(pricingServiceParameter, result, (ICurrency)this.GetCurrency(this.OrderLine.CustomerOrder.Currency?.CurrencyCode ?? string.Empty));

            return result;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Returns false, meaning OrderLineRfq pricing is used, only when several conditions all
        /// hold. A product and an order line must be set, and the order type must be "Quote" or
        /// "Job". Either the current user has at least one salesperson or the status is not
        /// "QuoteRequested". Finally, the line must have an OrderLineRfq. Every other case returns
        /// true.
        /// </summary>
        protected virtual bool FallbackToNonRfqPricingService(PricingServiceParameter pricingServiceParameter)
        {
            // A null user profile counts as having no salespersons.
            var hasSalesperson = (SiteContext.Current.UserProfileDto?.Salespersons.Count ?? 0) > 0;

            if (this.Product != null && this.OrderLine != null
                &&
                (this.OrderLine.CustomerOrder.Type == "Quote" || this.OrderLine.CustomerOrder.Type == "Job")
                &&
                (hasSalesperson || this.OrderLine.CustomerOrder.Status != "QuoteRequested"))
            {
                return this.OrderLine.OrderLineRfq == null;
            }

            return true;
        }

        /// <summary>
        /// "Job" orders always take the first stored bracket, whatever the quantity. Other orders
        /// take the bracket with the largest BreakQty that is not above qty. For example, brackets
        /// 1, 10 and 50 with qty 9 give the bracket at 1. A qty below every break returns null.
        /// </summary>
        protected virtual PriceBracket GetPriceBracketByQtyOrdered(OrderLineRfq orderLineRfq, decimal qty)
        {
            if (orderLineRfq == null)
                return null;

            if (orderLineRfq.OrderLine.CustomerOrder.Type == "Job")
            {
                return this.GetPriceBrackets(orderLineRfq).FirstOrDefault();
            }

            return this.GetPriceBrackets(orderLineRfq)
                .OrderByDescending(pb => pb.BreakQty)
                .Where(pb => pb.BreakQty <= qty).FirstOrDefault();
        }

        protected virtual List<PriceBracket> GetPriceBrackets(OrderLineRfq orderLineRfq)
        {
            if (orderLineRfq == null)
                return new List<PriceBracket>();

            // Builds a property name from a prefix and a two-digit index and reads that property
            // from orderLineRfq.
            Func<string, int, object> getFieldValue = (propertyPrefix, index) =>
            {
                // For example, index 3 gives "BreakQty03", while index 11 stays "11".
                var propertyName = propertyPrefix + index.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0');
                return orderLineRfq.GetType().GetProperty(propertyName).GetValue(orderLineRfq, null);
            };

            var result = new List<PriceBracket>();

            // Slots are read in storage order from 01 to 11, so brackets keep that order.
            for (var idx = 1; idx <= 11; idx++)
            {
                // Trow some out immediately if qtyBreak is 0.
                var qtyBreak = (decimal)getFieldValue("BreakQty", idx);
                // The first empty or negative break ends the table, so slots after it are ignored
                // even if they hold values.
                if (qtyBreak <= 0)
                    break;

                var amount = (decimal)getFieldValue("Amount", idx);
                result.Add(new PriceBracket {Amount = amount, BreakQty = qtyBreak});
            }

            return result;
        }

        /// <summary>
        /// "Job" orders publish no break prices. Other orders list every bracket with its amount
        /// formatted for the given currency.
        /// </summary>
        protected virtual List<ProductPrice> GetBreakPrices(OrderLineRfq orderLineRfq, ICurrency currency)
        {
            if (orderLineRfq == null || orderLineRfq.OrderLine.CustomerOrder.Type == "Job")
                return new List<ProductPrice>();

            return this.GetPriceBrackets(orderLineRfq)
                .Select(pb => new ProductPrice
                {
                    BreakQty = pb.BreakQty,
                    Price = pb.Amount,
                    PriceDisplay = this.CurrencyFormatProvider.GetString(pb.Amount, currency)
                }).ToList();
        }
        #endregion

        #region GetRealTimePricing

        /// <summary>
        /// Wraps the single product in a dictionary keyed by a fresh Guid, since the service takes
        /// a batch of parameters.
        /// </summary>
        private PricingServiceResult GetRealTimePricingServiceResult(PricingServiceParameter pricingServiceParameter)
        {
            var getRealTimePricingParameter = new GetRealTimePricingParameter
            {
                ProductPriceParameters = new Dictionary<Guid, ProductPriceParameter>
                {
                    {
                        Guid.NewGuid(),
                        new ProductPriceParameter
                        {
                            ProductId = pricingServiceParameter.ProductId.ToString(),
                            QtyOrdered = pricingServiceParameter.QtyOrdered,
                            UnitOfMeasure = pricingServiceParameter.UnitOfMeasure
                        }
                    }
                }
            };

            var getRealTimePricingResult = this.realTimePricingService.GetPricing(getRealTimePricingParameter);

            // Only a failure with the ProductNotFoundInCatalog sub-code returns an empty result.
            // Any other failure falls through to mapping whatever results came back.
            if (getRealTimePricingResult.ResultCode != ResultCode.Success && getRealTimePricingResult.SubCode == SubCode.ProductNotFoundInCatalog)
            {
                return new PricingServiceResult();
            }
            // Copies every price field of the first real-time result. An empty result set makes
            // this return null.
            return getRealTimePricingResult
                .RealTimePricingResults
                .Select(o => new PricingServiceResult
                {
                    IsOnSale = o.Value.IsOnSale,
                    UnitListPrice = o.Value.UnitListPrice,
                    UnitListPriceDisplay = o.Value.UnitListPriceDisplay,
                    UnitListPriceWithVat = o.Value.UnitListPriceWithVat,
                    UnitListPriceWithVatDisplay = o.Value.UnitListPriceWithVatDisplay,
                    ExtendedUnitListPrice = o.Value.ExtendedUnitListPrice,
                    ExtendedUnitListPriceDisplay = o.Value.ExtendedUnitListPriceDisplay,
                    ExtendedUnitListPriceWithVat = o.Value.ExtendedUnitListPriceWithVat,
                    ExtendedUnitListPriceWithVatDisplay = o.Value.ExtendedUnitListPriceWithVatDisplay,
                    UnitRegularPrice = o.Value.UnitRegularPrice,
                    UnitRegularPriceDisplay = o.Value.UnitRegularPriceDisplay,
                    UnitRegularPriceWithVat = o.Value.UnitRegularPriceWithVat,
                    UnitRegularPriceWithVatDisplay = o.Value.UnitRegularPriceWithVatDisplay,
                    ExtendedUnitRegularPrice = o.Value.ExtendedUnitRegularPrice,
                    ExtendedUnitRegularPriceDisplay = o.Value.ExtendedUnitRegularPriceDisplay,
                    ExtendedUnitRegularPriceWithVat = o.Value.ExtendedUnitRegularPriceWithVat,
                    ExtendedUnitRegularPriceWithVatDisplay = o.Value.ExtendedUnitRegularPriceWithVatDisplay,
                    UnitListBreakPrices = MapProductPrices(o.Value.UnitListBreakPrices),
                    UnitRegularBreakPrices = MapProductPrices(o.Value.UnitRegularBreakPrices),
                    VatMinusExtendedUnitRegularPrice = o.Value.VatMinusExtendedUnitRegularPrice,
                    VatRate = o.Value.VatRate
                })
                .FirstOrDefault();
        }

        /// <summary>
        /// A null list stays null rather than becoming empty. Otherwise each break price, including
        /// its VAT and display forms, is copied field by field.
        /// </summary>
        private static IList<ProductPrice> MapProductPrices(IEnumerable<BreakPriceDto> breakPrices)
        {
            if (breakPrices == null)
                return null;

            return breakPrices.Select(o => new ProductPrice
            {
                BreakQty = o.BreakQty,
                Price = o.BreakPrice,
                PriceDisplay = o.BreakPriceDisplay,
                PriceWithVat = o.BreakPriceWithVat,
                PriceWithVatDisplay = o.BreakPriceWithVatDisplay
            }).ToList();
        }
        #endregion
    }
}
