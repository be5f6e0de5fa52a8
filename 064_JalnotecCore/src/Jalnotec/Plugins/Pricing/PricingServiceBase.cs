/*
 * Base for pricing services. CalculatePrice clears per-call state, lets InitializeFromParameter
 * fill Product, BillTo, ShipTo and OrderLine and normalize the parameter, runs the
 * CreatePriceCalculations hook, then hands off to the subclass's ProcessPriceCalculation.
 * Protected helpers build the list/sale price, scale it by unit of measure, convert it from the
 * base currency, add configuration option prices, and produce display, extended and VAT values.
 * One unit of work, created in the constructor, serves every repository read. The base currency
 * and the list-price flag are cached per instance, while the pinned currency rate is reset on each
 * call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Plugins.Pricing.PriceCalculation;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;

using Jalnotec.Data.Extensions;

namespace Jalnotec.Plugins.Pricing
{
    using Jalnotec.Data.Entities;
    public abstract class PricingServiceBase : IPricingService, ITransientLifetime
    {
        protected readonly ICurrencyFormatProvider CurrencyFormatProvider;
        protected readonly IOrderLineUtilities OrderLineUtilities;
        protected readonly IPricingServiceFactory PricingServiceFactory;
        protected readonly PricingSettings PricingSettings;
        protected readonly TaxesSettings TaxesSettings;
        protected readonly IProductUtilities ProductUtilities;

        /// <summary>
        /// When set, GetCurrencyRate uses the rate with this Id instead of the latest effective
        /// one. It is cleared at the start of each CalculatePrice so a pinned rate does not carry
        /// into the next call.
        /// </summary>
        private Guid? currencyRateId;
        /// <summary>
        /// The base currency and the list-price flag are filled lazily on first read and never
        /// reset for the life of the instance.
        /// </summary>
        private ICurrency baseCurrency;
        private bool? useListPrice;

        protected PricingServiceBase(
            IUnitOfWorkFactory unitOfWorkFactory,
            ICurrencyFormatProvider currencyFormatProvider,
            IOrderLineUtilities orderLineUtilities,
            IPricingServiceFactory pricingServiceFactory,
            PricingSettings pricingSettings)
        {
            this.CurrencyFormatProvider = currencyFormatProvider;
            this.OrderLineUtilities = orderLineUtilities;
            this.PricingServiceFactory = pricingServiceFactory;
            this.PricingSettings = pricingSettings;

            this.TaxesSettings = DependencyLocator.Current.GetInstance<TaxesSettings>();
            this.ProductUtilities = DependencyLocator.Current.GetInstance<IProductUtilities>();

            // By default the price is returned unchanged and the calculation flags are ignored;
            // subclasses can assign their own rounding.
            this.RoundPrice = (price, calcFlags) => price;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        protected Func<decimal, string, decimal> RoundPrice { get; set; }

        protected IUnitOfWork UnitOfWork { get; set; }

        protected PriceMatrix SelectedPriceMatrix { get; set; }

        protected List<IPriceCalculation> PriceCalculations { get; set; }

        public Product Product { get; set; }

        public Customer BillTo { get; set; }

        public Customer ShipTo { get; set; }

        public OrderLine OrderLine { get; set; }

        /// <summary>
        /// Every conversion below assumes stored prices are in this default currency.
        /// </summary>
        public virtual ICurrency BaseCurrency => this.baseCurrency ??= this.UnitOfWork.GetTypedRepository<ICurrencyRepository>().GetCachedDefault();

        /// <summary>
        /// This is true only when the configured service name exactly matches "List Price", the
        /// dependency name of PricingServiceListPrice.
        /// </summary>
        public virtual bool UseListPrice => this.useListPrice ??= this.PricingSettings.Service == "List Price";

        public abstract PricingServiceResult ProcessPriceCalculation(PricingServiceParameter pricingServiceParameter);

        /// <summary>
        /// The order matters: the later steps read the Product, customers and normalized parameter
        /// that InitializeFromParameter sets.
        /// </summary>
        public PricingServiceResult CalculatePrice(PricingServiceParameter pricingServiceParameter)
        {
            this.SelectedPriceMatrix = null;
            this.currencyRateId = null;

            this.InitializeFromParameter(pricingServiceParameter);

            this.CreatePriceCalculations();

            return this.ProcessPriceCalculation(pricingServiceParameter);
        }

        protected virtual void InitializeFromParameter(PricingServiceParameter pricingServiceParameter)
        {
            // Order-line branch. The supplied OrderLine is used as is. Otherwise the line is
            // loaded by Id together with its order, customers, currency, warehouses and product,
            // and First throws if no line has that Id.
            if (pricingServiceParameter.OrderLine != null || pricingServiceParameter.OrderLineId.HasValue)
            {
                this.OrderLine = pricingServiceParameter?.OrderLine ?? (
                        this.UnitOfWork.GetRepository<OrderLine>().GetTable()
                        .Include(ol => ol.CustomerOrder)
                        .Include(ol => ol.CustomerOrder).ThenInclude(co => co.Customer)
                        .Include(ol => ol.CustomerOrder).ThenInclude(co => co.ShipTo)
                        .Include(ol => ol.CustomerOrder).ThenInclude(co => co.Currency)
                        .Include(ol => ol.CustomerOrder).ThenInclude(co => co.DefaultWarehouse)
                        .Include(ol => ol.Product).Include(ol => ol.Warehouse)
                        .First(ol => ol.Id == pricingServiceParameter.OrderLineId.Value));

                // Customers and product come from the order, so any BillToId, ShipToId or Product
                // on the parameter is ignored here.
                this.BillTo = this.OrderLine.CustomerOrder.Customer;
                this.ShipTo = this.OrderLine.CustomerOrder.ShipTo;
                this.Product = this.OrderLine.Product;

                // The caller's quantity, unit of measure, currency, warehouse and pricing date are
                // overwritten from the order line. CurrencyRateId is not applied in this branch.
                pricingServiceParameter.QtyOrdered = this.OrderLine.QtyOrdered;
                pricingServiceParameter.UnitOfMeasure = this.OrderLine.UnitOfMeasure;
                pricingServiceParameter.CurrencyCode = this.OrderLine.CustomerOrder.Currency != null ? this.OrderLine.CustomerOrder.Currency.CurrencyCode : SiteContext.Current.CurrencyDto.CurrencyCode;
                // The warehouse falls back from the line's warehouse to the order's default
                // warehouse, then the site warehouse, then an empty string.
                pricingServiceParameter.Warehouse = this.OrderLine.Warehouse != null ? this.OrderLine.Warehouse.Name : this.OrderLine.CustomerOrder.DefaultWarehouse != null ? this.OrderLine.CustomerOrder.DefaultWarehouse.Name : SiteContext.Current.WarehouseDto != null ? SiteContext.Current.WarehouseDto.Name : string.Empty;
                pricingServiceParameter.PricingDate = DateTimeProvider.Current.Now;
                pricingServiceParameter.ConfigDataSet = this.OrderLineUtilities.GetConfigDataSet(this.OrderLine);
            }
            else
            {
                // A supplied Product wins over ProductId. If neither yields a product, the call
                // throws before any price work starts.
                this.Product = pricingServiceParameter.Product ?? this.UnitOfWork.GetRepository<Product>().Get(pricingServiceParameter.ProductId);
                if (this.Product == null)
                {
                    throw new ArgumentNullException(nameof(pricingServiceParameter), "pricingServiceParameter.Product is null");
                }

                // Customers without an Id on the parameter come from the current site context.
                this.BillTo = pricingServiceParameter.BillToId.HasValue
                                  ? this.UnitOfWork.GetRepository<Customer>().Get(pricingServiceParameter.BillToId.Value)
                                  : SiteContext.Current.BillTo;
                this.ShipTo = pricingServiceParameter.ShipToId.HasValue
                                  ? this.UnitOfWork.GetRepository<Customer>().Get(pricingServiceParameter.ShipToId.Value)
                                  : SiteContext.Current.ShipTo;

                // A zero or negative quantity becomes 1, so extended prices in this branch are
                // never multiplied by zero.
                if (pricingServiceParameter.QtyOrdered <= 0)
                {
                    pricingServiceParameter.QtyOrdered = 1;
                }

                // The currency can still stay null if the site context has no currency.
                if (pricingServiceParameter.CurrencyCode.IsBlank())
                {
                    pricingServiceParameter.CurrencyCode = SiteContext.Current.CurrencyDto?.CurrencyCode;
                }

                if (pricingServiceParameter.Warehouse.IsBlank())
                {
                    pricingServiceParameter.Warehouse = SiteContext.Current.WarehouseDto?.Name ?? string.Empty;
                }

                // MinValue is treated as "not supplied" and replaced by the current time.
                if (pricingServiceParameter.PricingDate == DateTimeOffset.MinValue)
                {
                    pricingServiceParameter.PricingDate = DateTimeProvider.Current.Now;
                }

                if (pricingServiceParameter.CurrencyRateId.HasValue)
                {
                    this.currencyRateId = pricingServiceParameter.CurrencyRateId.Value;
                }
            }
        }

        /// <summary>
        /// This hook is empty here; subclasses override it to fill PriceCalculations once the
        /// product and customers are known.
        /// </summary>
        protected virtual void CreatePriceCalculations()
        {
        }

        protected virtual decimal GetBasePrice(PricingServiceParameter pricingServiceParameter) => this.Product.BasicListPrice;

        /// <summary>
        /// A blank warehouse, no name match (compared case-insensitively), or a warehouse cost of 0
        /// or less all fall back to the product's own UnitCost.
        /// </summary>
        protected virtual decimal GetProductUnitCost(Product product, string warehouse)
        {
            if (warehouse.IsBlank())
            {
                return product.UnitCost;
            }

            var productWarehouse = product.ProductWarehouses.FirstOrDefault(w =>
                w.Warehouse.Name.Equals(warehouse, StringComparison.OrdinalIgnoreCase));
            if (productWarehouse != null && productWarehouse.UnitCost > 0)
            {
                return productWarehouse.UnitCost;
            }

            return product.UnitCost;
        }

        /// <summary>
        /// Formats the unit prices and any break-price lists, which may be null, in the target
        /// currency.
        /// </summary>
        protected virtual void AddDisplayPrices(PricingServiceResult result, ICurrency currency)
        {
            result.UnitListPriceDisplay = this.CurrencyFormatProvider.GetString(result.UnitListPrice, currency);
            result.UnitRegularPriceDisplay = this.CurrencyFormatProvider.GetString(result.UnitRegularPrice, currency);

            if (result.UnitListBreakPrices != null)
            {
                foreach (var productPrice in result.UnitListBreakPrices)
                {
                    productPrice.PriceDisplay = this.CurrencyFormatProvider.GetString(productPrice.Price, currency);
                }
            }

            if (result.UnitRegularBreakPrices != null)
            {
                foreach (var productPrice in result.UnitRegularBreakPrices)
                {
                    productPrice.PriceDisplay = this.CurrencyFormatProvider.GetString(productPrice.Price, currency);
                }
            }
        }

        /// <summary>
        /// The extended price is the unit price times the ordered quantity; for example, 12.50 × 4
        /// = 50.00.
        /// </summary>
        protected virtual void AddExtendedPrices(
            PricingServiceParameter pricingServiceParameter,
            PricingServiceResult result,
            ICurrency currency)
        {
            result.ExtendedUnitListPrice = result.UnitListPrice * pricingServiceParameter.QtyOrdered;
            result.ExtendedUnitListPriceDisplay = this.CurrencyFormatProvider.GetString(
                result.ExtendedUnitListPrice,
                currency);

            result.ExtendedUnitRegularPrice = result.UnitRegularPrice * pricingServiceParameter.QtyOrdered;
            result.ExtendedUnitRegularPriceDisplay = this.CurrencyFormatProvider.GetString(
                result.ExtendedUnitRegularPrice,
                currency);
        }

        protected virtual void AddVatPrices(
            PricingServiceParameter pricingServiceParameter,
            PricingServiceResult result,
            ICurrency currency)
        {
            // OrderLine is null when pricing by product rather than by order line.
            ProductUtilities.AddVatPrices(pricingServiceParameter, result, currency, OrderLine);
        }

        /// <summary>
        /// Blank currency or null input returns without changes. For the base currency only the
        /// rate is set to 1. Otherwise a missing rate throws. The rate is recorded even when the
        /// prices already carry the target currency, and only then are the price and break prices
        /// multiplied. For example, 10 at rate 1.25 becomes 12.5.
        /// </summary>
        protected virtual void PerformCurrencyConversion(string currencyTo, PriceAndPriceBreaks priceAndPriceBreaks)
        {
            if (currencyTo.IsBlank() || priceAndPriceBreaks == null)
            {
                return;
            }

            if (currencyTo == this.BaseCurrency.CurrencyCode)
            {
                priceAndPriceBreaks.CurrencyRate = 1;
                return;
            }

            var currencyRate = this.GetCurrencyRate(currencyTo);
            if (currencyRate == null)
            {
                throw new Exception("Could not find currency conversion rate for " + currencyTo);
            }

            priceAndPriceBreaks.CurrencyRate = currencyRate.ConversionRate;

            if (currencyTo == priceAndPriceBreaks.CurrencyCode)
            {
                return;
            }

            priceAndPriceBreaks.SetPrice(priceAndPriceBreaks.Price * currencyRate.ConversionRate, currencyTo);

            if (priceAndPriceBreaks.PriceBreaks != null)
            {
                foreach (var productPrice in priceAndPriceBreaks.PriceBreaks)
                {
                    productPrice.Price *= currencyRate.ConversionRate;
                }
            }
        }

        /// <summary>
        /// Unlike the overload above, there is no blank-currency guard, so any code other than the
        /// base currency goes through the rate lookup, and a missing rate throws.
        /// </summary>
        public virtual decimal PerformCurrencyConversion(string currencyTo, decimal price)
        {
            if (currencyTo == this.BaseCurrency.CurrencyCode)
            {
                return price;
            }

            var currencyRate = this.GetCurrencyRate(currencyTo);
            if (currencyRate == null)
            {
                throw new Exception("Could not find a currency conversion rate for " + currencyTo);
            }

            return price * currencyRate.ConversionRate;
        }

        /// <summary>
        /// Matches the currency code case-insensitively against the cached currency list and
        /// returns null when none matches.
        /// </summary>
        protected virtual CurrencyDto GetCurrency(string currencyCode)
        {
            var currencies = this.UnitOfWork.GetTypedRepository<ICurrencyRepository>().GetCachedCurrencies();
            return currencies.FirstOrDefault(o => o.CurrencyCode.EqualsIgnoreCase(currencyCode));
        }

        /// <summary>
        /// Without a pinned rate, it takes the rate with the latest EffectiveDate not after the
        /// current clock, not the parameter's PricingDate. With a pinned rate, it takes that Id
        /// within the currency. Both paths return null when the currency or rate is missing.
        /// </summary>
        protected virtual ICurrencyRate GetCurrencyRate(string currencyCode)
        {
            var currency = this.GetCurrency(currencyCode);

            if (!this.currencyRateId.HasValue)
            {
                return currency?.CurrencyRates.Where(o => o.EffectiveDate <= DateTimeProvider.Current.Now).OrderByDescending(r => r.EffectiveDate).FirstOrDefault();
            }

            return currency?.CurrencyRates.FirstOrDefault(o => o.Id == this.currencyRateId.Value);
        }

        protected virtual decimal ConfigurePrice(
            decimal price,
            DataSet configDataSet,
            bool isFixedConfiguration,
            string currencyCode,
            bool isUnitRegularPrice = true)
        {
            // Without a SectionOption table the price passes through unchanged.
            if (configDataSet == null || !configDataSet.Tables.Contains("SectionOption"))
            {
                return price;
            }

            foreach (DataRow dataRow in configDataSet.Tables["SectionOption"].Rows)
            {
                // A fixed configuration prices every row; otherwise only rows whose Selected flag
                // is true count.
                if (!isFixedConfiguration && (dataRow["Selected"] == DBNull.Value
                                              || !Convert.ToBoolean(dataRow["Selected"])))
                {
                    continue;
                }

                decimal priceAmount;
                priceAmount = 0;

                // A Quantity that is DBNull or not a boxed decimal counts as 1.
                var qty = dataRow["Quantity"] as decimal? ?? 1;
                if (dataRow["UseProductPrice"] != DBNull.Value
                    && Convert.ToBoolean(dataRow["UseProductPrice"])
                    && dataRow["ProductId"] is Guid)
                {
                    var pricingProduct = this.UnitOfWork.GetRepository<Product>().Get((Guid)dataRow["ProductId"]);
                    if (pricingProduct == null)
                    {
                        continue;
                    }

                    // A fresh instance of the same service type is resolved, so this nested
                    // CalculatePrice does not reset this instance's Product, customers or pinned
                    // rate. Asking for the base currency lets the conversion below apply only
                    // once.
                    var pricingResult = (DependencyLocator.Current.GetInstance(this.GetType()) as IPricingService).CalculatePrice(new PricingServiceParameter(pricingProduct.Id)
                    {
                        BillToId = this.BillTo?.Id,
                        ShipToId = this.ShipTo?.Id,
                        Product = pricingProduct,
                        QtyOrdered = this.OrderLine?.QtyOrdered ?? 1,
                        UnitOfMeasure = pricingProduct.UnitOfMeasure,
                        CurrencyCode = this.BaseCurrency.CurrencyCode
                    });

                    priceAmount = (isUnitRegularPrice ? pricingResult.UnitRegularPrice : pricingResult.UnitListPrice) * qty;
                }
                else if (dataRow["Price"] is decimal)
                {
                    priceAmount = (decimal)dataRow["Price"] * qty;
                }

                // Row amounts are treated as base currency and converted. The running total is
                // clamped after each row; for example, 20 with a row of -30 becomes 0, and a
                // following row of 15 then gives 15.
                price += this.PerformCurrencyConversion(currencyCode, priceAmount);
                if (price < 0)
                {
                    price = 0;
                }
            }

            return price;
        }

        /// <summary>
        /// An item is on sale when start ≤ pricing date &lt; end. A null start never qualifies, and
        /// a null end leaves the sale open-ended. During a sale the regular price is
        /// BasicSalePrice, or 0 when that is null. The steps run in order: unit-of-measure scaling,
        /// then currency conversion, then configuration options, which convert their own amounts.
        /// </summary>
        protected virtual PricingServiceResult CalculateBasicPrice(
            PricingServiceParameter pricingServiceParameter,
            PricingServiceResult pricingServiceResult)
        {
            var product = this.Product;
            pricingServiceResult.IsOnSale = (product.BasicSaleStartDate ?? DateTimeOffset.MaxValue) <= pricingServiceParameter.PricingDate
                                      && (product.BasicSaleEndDate ?? DateTimeOffset.MaxValue)
                                      > pricingServiceParameter.PricingDate;

            pricingServiceResult.UnitListPrice = product.BasicListPrice;
            pricingServiceResult.UnitRegularPrice = pricingServiceResult.IsOnSale
                                                        ? product.BasicSalePrice.GetValueOrDefault()
                                                        : product.BasicListPrice;

            // The price is scaled only when the requested unit differs and matches a product unit.
            // For example, a list price of 2.00 with 12 per base unit gives 24.00. An unmatched
            // unit leaves the base-unit price.
            if (!this.Product.UnitOfMeasure.EqualsIgnoreCase(pricingServiceParameter.UnitOfMeasure))
            {
                ProductUnitOfMeasure productUnitOfMeasure = this.Product.ProductUnitOfMeasures.FirstOrDefault(u => u.UnitOfMeasure.Equals(pricingServiceParameter.UnitOfMeasure, StringComparison.OrdinalIgnoreCase));
                if (productUnitOfMeasure != null)
                {
                    pricingServiceResult.UnitListPrice *= productUnitOfMeasure.QtyPerBaseUnitOfMeasure;
                    pricingServiceResult.UnitRegularPrice *= productUnitOfMeasure.QtyPerBaseUnitOfMeasure;
                }
            }

            pricingServiceResult.UnitListPrice = this.PerformCurrencyConversion(pricingServiceParameter.CurrencyCode, pricingServiceResult.UnitListPrice);
            pricingServiceResult.UnitRegularPrice = this.PerformCurrencyConversion(pricingServiceParameter.CurrencyCode, pricingServiceResult.UnitRegularPrice);

            pricingServiceResult.UnitListPrice = this.ConfigurePrice(
                pricingServiceResult.UnitListPrice,
                pricingServiceParameter.ConfigDataSet,
                this.Product.IsFixedConfiguration,
                pricingServiceParameter.CurrencyCode,
                isUnitRegularPrice: false);

            pricingServiceResult.UnitRegularPrice = this.ConfigurePrice(
                pricingServiceResult.UnitRegularPrice,
                pricingServiceParameter.ConfigDataSet,
                this.Product.IsFixedConfiguration,
                pricingServiceParameter.CurrencyCode,
                isUnitRegularPrice: true);

            return pricingServiceResult;
        }
    }
}
