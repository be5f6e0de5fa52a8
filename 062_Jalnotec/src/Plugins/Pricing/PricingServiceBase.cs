/*
 * Supplies the shared flow for pricing services, which run through CalculatePrice. CalculatePrice
 * clears per-call state, resolves the product, customers and optional order line into instance
 * properties, and fills missing fields on the parameter. It then runs the CreatePriceCalculations
 * hook and hands the prepared parameter to the subclass's ProcessPriceCalculation. Subclasses rely
 * on the helpers for currency conversion, configuration option pricing, basic list and sale
 * pricing, and display or extended price formatting. All of these read the Product, BillTo,
 * ShipTo, OrderLine and rate id that initialization stored. The base currency and the
 * basic-pricing flag are cached per instance and are not reset between calls.
 */
namespace Jalnotec.Plugins.Pricing
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Pricing;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Plugins.Pricing.PriceCalculation;

    public abstract class PricingServiceBase : IPricingService, ITransientLifetime
    {
        protected readonly ICurrencyFormatProvider CurrencyFormatProvider;

        protected readonly IOrderLineUtilities OrderLineUtilities;

        protected readonly IPricingServiceFactory PricingServiceFactory;

        protected readonly PricingSettings PricingSettings;

        private ICurrency baseCurrency;

        /// <summary>
        /// Fixed rate chosen by the caller's parameter; when null, GetCurrencyRate uses the latest
        /// effective rate.
        /// </summary>
        private Guid? currencyRateId;

        private bool? useBasicPricing;

        protected PricingServiceBase(
            IUnitOfWorkFactory unitOfWorkFactory,
            ICurrencyFormatProvider currencyFormatProvider,
            IOrderLineUtilities orderLineUtilities,
            IPricingServiceFactory pricingServiceFactory,
            PricingSettings pricingSettings)
        {
            this.OrderLineUtilities = orderLineUtilities;
            this.CurrencyFormatProvider = currencyFormatProvider;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.PricingServiceFactory = pricingServiceFactory;
            this.PricingSettings = pricingSettings;

            // The default rounding returns the price unchanged and ignores the calculation flags.
            this.RoundPrice = (price, calcFlags) => { return price;};
        }

        #region Variable Section

        protected IUnitOfWork UnitOfWork { get; set; }

        protected PriceMatrix SelectedPriceMatrix { get; set; }

        protected Func<decimal, string, decimal> RoundPrice { get; set; }

        protected List<IPriceCalculation> PriceCalculations { get; set; }

        #endregion

        #region Object Properties

        public Product Product { get; set; }

        public Customer BillTo { get; set; }

        public Customer ShipTo { get; set; }

        public OrderLine OrderLine { get; set; }

        public virtual ICurrency BaseCurrency
        {
            // Loads the default currency on first access and keeps it for the life of the
            // instance.
            get { return this.baseCurrency ?? (this.baseCurrency = this.UnitOfWork.GetTypedRepository<ICurrencyRepository>().GetCachedDefault()); }
        }

        public virtual bool UseBasicPricing
        {
            get
            {
                if (!this.useBasicPricing.HasValue)
                {
                    // Compared once with the same text used as PricingServiceBasic's dependency
                    // name, then cached.
                    this.useBasicPricing = this.PricingSettings.Service == "List Price";                    
                }

                return this.useBasicPricing.Value;
            }
        }

        #endregion

        #region Abstract Method

        public abstract PricingServiceResult ProcessPriceCalculation(PricingServiceParameter pricingServiceParameter);

        #endregion

        #region Public Methods

        /// <summary>
        /// Must run initialization before ProcessPriceCalculation, which reads Product, BillTo,
        /// ShipTo and OrderLine.
        /// </summary>
        public PricingServiceResult CalculatePrice(PricingServiceParameter pricingServiceParameter)
        {
            // Cleared because the instance can be reused. currencyRateId is only assigned when a
            // parameter supplies one, so a rate from an earlier call would otherwise carry over.
            this.SelectedPriceMatrix = null;
            this.currencyRateId = null;
            this.InitializeFromParameter(pricingServiceParameter);
            this.CreatePriceCalculations();

            return this.ProcessPriceCalculation(pricingServiceParameter);
        }

        #endregion

        #region Virtual Method
        protected virtual void InitializeFromParameter(PricingServiceParameter pricingServiceParameter)
        {
            var parameter = pricingServiceParameter as PricingServiceParameterWithOrderLine;

            // The order-line path is taken for the order-line parameter subtype or for any
            // parameter carrying an OrderLineId. On this path the caller's own quantity, unit,
            // currency, warehouse and date are replaced.
            if (parameter != null || pricingServiceParameter.OrderLineId.HasValue)
            {
                var orderLine = parameter?.OrderLine;

                if (orderLine == null)
                {
                    // Eager-loads every navigation property read below. First throws when no order
                    // line has the given id. If the subtype arrives without an OrderLine,
                    // OrderLineId must have a value.
                    var orderLineCollection = this.UnitOfWork.GetRepository<OrderLine>().GetTable()
                        .Expand(ol => ol.CustomerOrder)
                        .Expand(ol => ol.CustomerOrder.Customer)
                        .Expand(ol => ol.CustomerOrder.ShipTo)
                        .Expand(ol => ol.CustomerOrder.Currency)
                        .Expand(ol => ol.CustomerOrder.DefaultWarehouse)
                        .Expand(ol => ol.Product)
                        .Expand(ol => ol.Warehouse)
                        .Expand(ol => ol.OrderLineConfigurationValues);

                    orderLine = orderLineCollection.First(ol => ol.Id == pricingServiceParameter.OrderLineId.Value);
                }
                
                this.OrderLine = orderLine;
                this.BillTo = this.OrderLine.CustomerOrder.Customer;
                this.ShipTo = this.OrderLine.CustomerOrder.ShipTo;
                this.Product = this.OrderLine.Product;

                pricingServiceParameter.QtyOrdered = this.OrderLine.QtyOrdered;
                pricingServiceParameter.UnitOfMeasure = this.OrderLine.UnitOfMeasure;
                // Uses the order's currency, falling back to the site's current currency.
                pricingServiceParameter.CurrencyCode = this.OrderLine.CustomerOrder.Currency != null
                                                           ? this.OrderLine.CustomerOrder.Currency.CurrencyCode
                                                           : SiteContext.Current.CurrencyDto.CurrencyCode;
                // Warehouse falls back from the line's warehouse to the order's default warehouse,
                // then the site warehouse, then an empty string.
                pricingServiceParameter.Warehouse = this.OrderLine.Warehouse != null
                                                        ? this.OrderLine.Warehouse.Name
                                                        : this.OrderLine.CustomerOrder.DefaultWarehouse != null
                                                              ? this.OrderLine.CustomerOrder.DefaultWarehouse.Name
                                                              : SiteContext.Current.WarehouseDto != null
                                                                    ? SiteContext.Current.WarehouseDto.Name
                                                                    : string.Empty;
                pricingServiceParameter.PricingDate = DateTimeProvider.Current.Now;
                pricingServiceParameter.ConfigDataSet = this.OrderLineUtilities.GetConfigDataSet(this.OrderLine);

                // Skips the product lookup and defaulting below. A CurrencyRateId on the parameter
                // is not applied on this path.
                return;
            }

            // Product-only path: a missing product stops the calculation with an exception.
            this.Product = this.UnitOfWork.GetRepository<Product>().Get(pricingServiceParameter.ProductId);
            if (this.Product == null)
            {
                throw new ArgumentNullException("pricingServiceParameter", "pricingServiceParameter.Product is null");
            }

            // Explicit ids are looked up; otherwise the site context customers are used, which may
            // be null.
            this.BillTo = pricingServiceParameter.BillToId.HasValue ? this.UnitOfWork.GetRepository<Customer>().Get(pricingServiceParameter.BillToId.Value) : SiteContext.Current.BillTo;
            this.ShipTo = pricingServiceParameter.ShipToId.HasValue ? this.UnitOfWork.GetRepository<Customer>().Get(pricingServiceParameter.ShipToId.Value) : SiteContext.Current.ShipTo;

            // A zero or negative quantity is treated as 1.
            if (pricingServiceParameter.QtyOrdered <= 0)
            {
                pricingServiceParameter.QtyOrdered = 1;
            }

            if (pricingServiceParameter.CurrencyCode.IsBlank())
            {
                pricingServiceParameter.CurrencyCode = SiteContext.Current.CurrencyDto?.CurrencyCode;
            }

            if (pricingServiceParameter.Warehouse.IsBlank())
            {
                pricingServiceParameter.Warehouse = SiteContext.Current.WarehouseDto?.Name ?? string.Empty;
            }

            // DateTimeOffset.MinValue counts as an unset pricing date.
            if (pricingServiceParameter.PricingDate == DateTimeOffset.MinValue)
            {
                pricingServiceParameter.PricingDate = DateTimeProvider.Current.Now;
            }

            if (pricingServiceParameter.CurrencyRateId.HasValue)
            {
                this.currencyRateId = pricingServiceParameter.CurrencyRateId.Value;
            }
        }
        
        /// <summary>
        /// Hook for subclasses to fill PriceCalculations; it does nothing by default.
        /// </summary>
        protected virtual void CreatePriceCalculations()
        {
        }        

        protected virtual decimal GetBasePrice(PricingServiceParameter pricingServiceParameter)
        {
            return this.Product.BasicListPrice;
        }     

        /// <summary>
        /// Prefers the cost of the product warehouse whose name matches case-insensitively, but
        /// only when that cost is positive. A matching warehouse with cost 0 falls back to the
        /// product's UnitCost.
        /// </summary>
        protected virtual decimal GetProductUnitCost(Product product, string warehouse)
        {
            if (warehouse.IsBlank())
            {
                return product.UnitCost;
            }

            var productWarehouse =
                product.ProductWarehouses.FirstOrDefault(w => w.Warehouse.Name.Equals(warehouse, StringComparison.OrdinalIgnoreCase));

            if (productWarehouse != null && productWarehouse.UnitCost > 0)
            {
                return productWarehouse.UnitCost;
            }

            return product.UnitCost;
        }

        #region Protected Method

        protected virtual void AddDisplayPrices(PricingServiceResult result, ICurrency currency)
        {
            result.UnitListPriceDisplay = this.CurrencyFormatProvider.GetString(result.UnitListPrice, currency);
            result.UnitRegularPriceDisplay = this.CurrencyFormatProvider.GetString(result.UnitRegularPrice, currency);

            // Break price lists are optional; a null list is skipped rather than formatted.
            if (result.UnitListBreakPrices != null)
            {
                foreach (var productListPrice in result.UnitListBreakPrices)
                {
                    productListPrice.PriceDisplay = this.CurrencyFormatProvider.GetString(productListPrice.Price, currency);
                }
            }

            if (result.UnitRegularBreakPrices != null)
            {
                foreach (var productRegularPrice in result.UnitRegularBreakPrices)
                {
                    productRegularPrice.PriceDisplay = this.CurrencyFormatProvider.GetString(productRegularPrice.Price, currency);
                }
            }
        }

        protected virtual void AddExtendedPrices(PricingServiceParameter pricingServiceParameter, PricingServiceResult result, ICurrency currency)
        {
            // Multiplies the unit prices by the quantity, e.g. 12.50 at quantity 4 gives 50.00,
            // then formats both totals.
            result.ExtendedUnitListPrice = result.UnitListPrice * pricingServiceParameter.QtyOrdered;
            result.ExtendedUnitListPriceDisplay = this.CurrencyFormatProvider.GetString(result.ExtendedUnitListPrice, currency);
            result.ExtendedUnitRegularPrice = result.UnitRegularPrice * pricingServiceParameter.QtyOrdered;
            result.ExtendedUnitRegularPriceDisplay = this.CurrencyFormatProvider.GetString(result.ExtendedUnitRegularPrice, currency);
        }

        /// <summary>
        /// A blank target or null object leaves everything untouched. For the base currency only
        /// the rate 1 is recorded, since prices are kept in the base currency. Otherwise the rate
        /// is recorded, and prices are multiplied only when the object's currency differs from the
        /// target. For example, 10.00 at rate 1.3 becomes 13.00, and each break price is scaled the
        /// same way.
        /// </summary>
        protected virtual void PerformCurrencyConversion(string currencyTo, PriceAndPriceBreaks priceAndPriceBreaks)
        {
            if (currencyTo.IsBlank() || priceAndPriceBreaks == null)
            {
                return;
            }

            if (currencyTo == this.BaseCurrency.CurrencyCode)
            {
                priceAndPriceBreaks.CurrencyRate = 1.0M;
                return;
            }

            var currencyRate = this.GetCurrencyRate(currencyTo);
            if (currencyRate == null)
            {
                throw new Exception("Could not find currency conversion rate for " + currencyTo);
            }

            priceAndPriceBreaks.CurrencyRate = currencyRate.ConversionRate;
            if (currencyTo != priceAndPriceBreaks.CurrencyCode)
            {
                priceAndPriceBreaks.SetPrice(priceAndPriceBreaks.Price * currencyRate.ConversionRate, currencyTo);

                if (priceAndPriceBreaks.PriceBreaks != null)
                {
                    foreach (var productPrice in priceAndPriceBreaks.PriceBreaks)
                    {
                        productPrice.Price *= currencyRate.ConversionRate;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the object overload, there is no blank check. The code is compared exactly with
        /// the base code, and any other code without a found rate throws.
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

        protected virtual CurrencyDto GetCurrency(string currencyCode)
        {
            // Case-insensitive match against the cached currency list; returns null when no
            // currency matches.
            return this.UnitOfWork.GetTypedRepository<ICurrencyRepository>().GetCachedCurrencies().FirstOrDefault(o => o.CurrencyCode.EqualsIgnoreCase(currencyCode));
        }

        /// <summary>
        /// Without a fixed rate id, picks the rate with the latest EffectiveDate not after now.
        /// With rates effective 10 and 5 days ago and one 3 days ahead, the 5-day-old rate wins.
        /// With a fixed id, that rate is used whatever its date. Returns null for an unknown
        /// currency.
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

        /// <summary>
        /// Adds the prices of configuration options from the SectionOption table to a price already
        /// in currencyCode. For a non-fixed configuration only rows marked Selected count; a fixed
        /// configuration counts every row.
        /// </summary>
        protected virtual decimal ConfigurePrice(decimal price, DataSet configDataSet, bool isFixedConfiguration, string currencyCode, bool isUnitRegularPrice = true)
        {
            if (configDataSet != null && configDataSet.Tables.Contains("SectionOption"))
            {
                foreach (DataRow row in configDataSet.Tables["SectionOption"].Rows)
                {
                    if (!isFixedConfiguration && (row["Selected"] == DBNull.Value || !Convert.ToBoolean(row["Selected"])))
                    {
                        continue;
                    }

                    // This branch requires UseProductPrice to be set and ProductId to be a Guid;
                    // any other row falls to the flat Price branch.
                    if (row["UseProductPrice"] != DBNull.Value && Convert.ToBoolean(row["UseProductPrice"]) && row["ProductId"] is Guid)
                    {
                        var product = this.UnitOfWork.GetRepository<Product>().Get(row["ProductId"].ToString());
                        if (product != null)
                        {
                            // Prices the option product with a fresh instance of the same concrete
                            // service. Calling CalculatePrice on this instance would overwrite its
                            // Product, customers and rate id in the middle of the loop.
                            var pricingService = DependencyLocator.Current.GetInstance(this.GetType()) as IPricingService;
                            // The option is priced in the base currency, then converted to the
                            // target currency when added. isUnitRegularPrice selects between the
                            // regular and list price.
                            var result = pricingService.CalculatePrice(
                                new PricingServiceParameter(product.Id)
                                {
                                    BillToId = this.BillTo?.Id,
                                    ShipToId = this.ShipTo?.Id,
                                    QtyOrdered = this.OrderLine?.QtyOrdered ?? 1.0M,
                                    UnitOfMeasure = product.UnitOfMeasure,
                                    CurrencyCode = this.BaseCurrency.CurrencyCode
                                });

                            price += this.PerformCurrencyConversion(currencyCode, isUnitRegularPrice ? result.UnitRegularPrice : result.UnitListPrice);
                        }
                    }
                    else
                    {
                        // A Price cell that is not a decimal counts as zero.
                        var sectionPrice = decimal.Zero;
                        if (row["Price"] is decimal)
                        {
                            sectionPrice = (decimal)row["Price"];
                        }

                        price += this.PerformCurrencyConversion(currencyCode, sectionPrice);
                        // Only flat-price rows clamp the running total at zero; for example, 20.00
                        // plus an option of -25.00 gives 0.
                        if (price < 0)
                        {
                            price = 0;
                        }
                    }
                }
            }

            return price;
        }

        /// <summary>
        /// Works out list and regular prices in four steps: unit of measure, currency conversion,
        /// configuration options, then order-line configuration impacts. Configuration runs after
        /// conversion because ConfigurePrice converts option prices into the target currency
        /// itself.
        /// </summary>
        protected virtual PricingServiceResult CalculateBasicPrice(PricingServiceParameter pricingServiceParameter, PricingServiceResult pricingServiceResult)
        {
            // An unset start date counts as MaxValue, so the product is never on sale. An unset
            // end date means the sale has no end.
            pricingServiceResult.IsOnSale = (this.Product.BasicSaleStartDate ?? DateTimeOffset.MaxValue) <= pricingServiceParameter.PricingDate && (this.Product.BasicSaleEndDate ?? DateTimeOffset.MaxValue) > pricingServiceParameter.PricingDate;
            pricingServiceResult.UnitListPrice = this.Product.BasicListPrice;
            pricingServiceResult.UnitRegularPrice = pricingServiceResult.IsOnSale ? this.Product.BasicSalePrice : this.Product.BasicListPrice;

            // When the requested unit differs from the product's unit, both prices are scaled by
            // the matching unit's quantity. For example, 2.00 for a case of 12 becomes 24.00. With
            // no matching unit, the base-unit price stands.
            if (!this.Product.UnitOfMeasure.EqualsIgnoreCase(pricingServiceParameter.UnitOfMeasure))
            {
                var unitOfMeasure = this.Product.ProductUnitOfMeasures.FirstOrDefault(u => u.UnitOfMeasure.Equals(pricingServiceParameter.UnitOfMeasure, StringComparison.OrdinalIgnoreCase));
                if (unitOfMeasure != null)
                {
                    pricingServiceResult.UnitListPrice *= unitOfMeasure.QtyPerBaseUnitOfMeasure;
                    pricingServiceResult.UnitRegularPrice *= unitOfMeasure.QtyPerBaseUnitOfMeasure;
                }
            }

            pricingServiceResult.UnitListPrice = this.PerformCurrencyConversion(pricingServiceParameter.CurrencyCode, pricingServiceResult.UnitListPrice);
            pricingServiceResult.UnitRegularPrice = this.PerformCurrencyConversion(pricingServiceParameter.CurrencyCode, pricingServiceResult.UnitRegularPrice);

            pricingServiceResult.UnitListPrice = this.ConfigurePrice(pricingServiceResult.UnitListPrice, pricingServiceParameter.ConfigDataSet, this.Product.IsFixedConfiguration, pricingServiceParameter.CurrencyCode, false);
            pricingServiceResult.UnitRegularPrice = this.ConfigurePrice(pricingServiceResult.UnitRegularPrice, pricingServiceParameter.ConfigDataSet, this.Product.IsFixedConfiguration, pricingServiceParameter.CurrencyCode);

            // Each configuration value's PriceImpact is summed and added to both prices as stored,
            // after conversion and configuration.
            if (this.OrderLine?.OrderLineConfigurationValues != null)
            {
                var priceImpact = this.OrderLine.OrderLineConfigurationValues.Sum(m => m.PriceImpact);
                pricingServiceResult.UnitListPrice += priceImpact;
                pricingServiceResult.UnitRegularPrice += priceImpact;
            }

            return pricingServiceResult;
        }

        #endregion

        #endregion
    }
}
