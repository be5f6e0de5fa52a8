/*
 * Prices one product for one customer from price matrices. ProcessPriceCalculation loads the
 * candidate matrices once and then runs GetPriceAndPriceBreaks twice: a list pass that ignores the
 * customer and a regular pass that uses it and sets SelectedPriceMatrix. Each pass rebuilds
 * RecordTypeFuncs from the product and customer keys, walks RecordTypes in order and prices the
 * first matrix it finds through CalculateMatrixPrice. CalculateMatrixPrice reads the matrix's
 * brackets, prices each with a price calculation and picks the break for the quantity ordered. The
 * result then gets configuration price impacts and display, extended and VAT prices.
 */
namespace Jalnotec.Plugins.Pricing
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.Pricing;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Plugins.Pricing.PriceCalculation;

    /// <summary>
    /// The price matrix pricing service, chosen by the Pricing "Service" setting "Generic" (its
    /// default). Record types are tried in the order of RecordTypes; the first that has a matrix
    /// for this customer and product prices it, bracket by bracket (the price breaks), through the
    /// first IPriceCalculation that matches the bracket. Without a matrix, the product's basic
    /// list and sale prices apply.
    /// </summary>
    [DependencyName("Generic")]
    public class PricingServiceGeneric : PricingServiceBase
    {
        /// <summary>
        /// Read for a preloaded matrix list under the key "PriceMatrixList"; when it holds none,
        /// matrices are read from the database.
        /// </summary>
        protected readonly IPerRequestCacheManager PerRequestCacheManager;

        /// <summary>
        /// Supplies the customer key parts used to read matrices when the cache has none.
        /// </summary>
        protected readonly IPriceMatrixUtilities PriceMatrixUtilities;

        public PricingServiceGeneric(IUnitOfWorkFactory unitOfWorkFactory, ICurrencyFormatProvider currencyFormatProvider, IOrderLineUtilities orderLineUtilities, IPricingServiceFactory pricingServiceFactory, IPerRequestCacheManager perRequestCacheManager, IPriceMatrixUtilities priceMatrixUtilities, PricingSettings pricingSettings)
            : base(unitOfWorkFactory, currencyFormatProvider, orderLineUtilities, pricingServiceFactory, pricingSettings)
        {
            this.PerRequestCacheManager = perRequestCacheManager;
            this.PriceMatrixUtilities = priceMatrixUtilities;
            // A matrix's CalculationFlags round its prices through the registered IPriceRound.
            var priceRound = DependencyLocator.Current.GetInstance<IPriceRound>();
            // Without a registered IPriceRound, RoundPrice keeps whatever the base class assigned.
            if (priceRound != null)
            {
                this.RoundPrice = priceRound.Round;
            }
        }

        /// <summary>
        /// Record types by priority, highest first.
        /// </summary>
        protected List<string> RecordTypes { get; set; }

        /// <summary>
        /// For each record type that applies to this customer and product, the filter that picks
        /// its matrices out of the candidates.
        /// </summary>
        protected Dictionary<string, Func<IEnumerable<PriceMatrix>, IEnumerable<PriceMatrix>>> RecordTypeFuncs { get; } = new Dictionary<string, Func<IEnumerable<PriceMatrix>, IEnumerable<PriceMatrix>>>();

        public override PricingServiceResult ProcessPriceCalculation(PricingServiceParameter pricingServiceParameter)
        {
            // Must come first: both passes walk RecordTypes, which this rebuilds on every call.
            this.SetRecordTypePriority();
            // Read once and shared by both passes; the key filtering per record type happens later
            // in RecordTypeFuncs.
            var priceMatrixList = this.GetPriceMatrixList(pricingServiceParameter);

            // The list pass ignores the customer and leaves SelectedPriceMatrix alone; the regular
            // pass uses the customer and sets it.
            var unitList = this.GetPriceAndPriceBreaks(pricingServiceParameter, priceMatrixList, true);
            var unitRegular = this.GetPriceAndPriceBreaks(pricingServiceParameter, priceMatrixList, false);

            // The sale flag and currency rate come from the regular pass only.
            var result = new PricingServiceResult
            {
                UnitListPrice = this.ConfigurePrice(unitList.Price, pricingServiceParameter.ConfigDataSet, this.Product.IsFixedConfiguration, pricingServiceParameter.CurrencyCode, false),
                UnitListBreakPrices = unitList.PriceBreaks,
                UnitRegularPrice = this.ConfigurePrice(unitRegular.Price, pricingServiceParameter.ConfigDataSet, this.Product.IsFixedConfiguration, pricingServiceParameter.CurrencyCode),
                UnitRegularBreakPrices = unitRegular.PriceBreaks,
                IsOnSale = unitRegular.IsSalePrice,
                CurrencyRate = unitRegular.CurrencyRate,
                UnitOfMeasure = pricingServiceParameter.UnitOfMeasure,
                UnitCost = this.GetProductUnitCost(this.Product, pricingServiceParameter.Warehouse)
            };

            if (this.OrderLine?.OrderLineConfigurationValues != null)
            {
                // Added after ConfigurePrice and to both prices alike; e.g. impacts of 2 and 3.50
                // raise each by 5.50.
                var priceImpact = this.OrderLine.OrderLineConfigurationValues.Sum(m => m.PriceImpact);
                result.UnitListPrice += priceImpact;
                result.UnitRegularPrice += priceImpact;
            }

            // An unknown currency code falls back to the base currency for the display, extended
            // and VAT prices.
            var currency = (ICurrency)this.GetCurrency(pricingServiceParameter.CurrencyCode) ?? this.BaseCurrency;
            this.AddDisplayPrices(result, currency);
            this.AddExtendedPrices(pricingServiceParameter, result, currency);
            this.AddVatPrices(pricingServiceParameter, result, currency);

            return result;
        }

        protected override void CreatePriceCalculations()
        {
            // The order matters: CalculateMatrixPrice uses the first calculation whose IsMatch is
            // true, so Override is tried before Markup and the rest.
            this.PriceCalculations = new List<IPriceCalculation>
            {
                new Override(),
                new Markup(),
                new Margin(),
                new CustomerLevel(),
                new CustomerLevelOverride(),
                new CustomerLevelMargin(),
                new CustomerLevelDiscount(),
                new CustomerLevelDiscountMargin(),
                new VendorMarkup()
            };
        }

        protected virtual void SetRecordTypePriority()
        {
            // Each parent variant comes right after its own type, customer-specific types come
            // before product-only ones, and ProductSale comes before Product, so a sale matrix
            // beats a plain product matrix.
            this.RecordTypes = new List<string>
            {
                PriceMatrix.RecordTypeName.CustomerProduct,
                PriceMatrix.RecordTypeName.ParentCustomerProduct,
                PriceMatrix.RecordTypeName.CustomerProductPriceCode,
                PriceMatrix.RecordTypeName.ParentCustomerProductPriceCode,
                PriceMatrix.RecordTypeName.CustomerPriceCodeProduct,
                PriceMatrix.RecordTypeName.ParentCustomerPriceCodeProduct,
                PriceMatrix.RecordTypeName.CustomerPriceCodeProductPriceCode,
                PriceMatrix.RecordTypeName.ParentCustomerPriceCodeProductPriceCode,
                PriceMatrix.RecordTypeName.Customer,
                PriceMatrix.RecordTypeName.ParentCustomer,
                PriceMatrix.RecordTypeName.CustomerPriceCode,
                PriceMatrix.RecordTypeName.ParentCustomerPriceCode,
                PriceMatrix.RecordTypeName.ProductSale,
                PriceMatrix.RecordTypeName.Product,
                PriceMatrix.RecordTypeName.ProductPriceCode
            };
        }

        /// <summary>
        /// The customer whose matrices apply: the ship-to's or bill-to's pricing customer, else the
        /// ship-to, else the bill-to.
        /// </summary>
        protected virtual Customer GetPricingCustomer()
        {
            // E.g. a ship-to with no pricing customer whose bill-to has one prices as the
            // bill-to's pricing customer, not as the ship-to.
            return this.ShipTo?.PricingCustomer ?? this.BillTo?.PricingCustomer ?? this.ShipTo ?? this.BillTo;
        }

        /// <summary>
        /// The product keys that matrices are stored under: the product id and its price code.
        /// </summary>
        protected virtual List<string> GetMatrixProducts(PricingServiceParameter pricingServiceParameter)
        {
            // Matrices are keyed by the product id as a string, so the id is always the first key.
            var productKeys = new List<string> { this.Product.Id.ToString() };
            if (!this.Product.PriceCode.IsBlank())
            {
                productKeys.Add(this.Product.PriceCode);
            }

            return productKeys;
        }

        /// <summary>
        /// The candidate matrices, active on the pricing date, for the parameter's warehouse and
        /// currency: the request's cached list when the real-time pricing has loaded one, else read
        /// by the product and customer keys.
        /// </summary>
        protected virtual IList<PriceMatrix> GetPriceMatrixList(PricingServiceParameter pricingServiceParameter)
        {
            // A cached list is used as is; only the date, warehouse and currency filter below
            // applies to it here.
            IEnumerable<PriceMatrix> priceMatrices = this.PerRequestCacheManager.Get<List<PriceMatrix>>("PriceMatrixList");
            if (priceMatrices == null)
            {
                var productKeyParts = this.GetMatrixProducts(pricingServiceParameter);
                // Customer keys come from the bill-to, ship-to and product keys; the read is
                // untracked, so the matrices are never saved back.
                var customerKeyParts = this.PriceMatrixUtilities.GetCustomerKeyParts(this.BillTo, this.ShipTo, productKeyParts);
                priceMatrices = this.UnitOfWork.GetRepository<PriceMatrix>().GetTableAsNoTracking()
                    .Where(o => productKeyParts.Contains(o.ProductKeyPart) && customerKeyParts.Contains(o.CustomerKeyPart)).ToList();
            }

            var pricingDate = pricingServiceParameter.PricingDate;
            var baseCurrencyCode = this.BaseCurrency?.CurrencyCode;
            // ActivateOn counts from the pricing date itself, while DeactivateOn must lie after
            // it; e.g. a matrix deactivating on the pricing date is left out. A blank warehouse or
            // currency matches any.
            return priceMatrices.Where(
                    o => o.ActivateOn <= pricingDate && (o.DeactivateOn == null || o.DeactivateOn > pricingDate)
                         && (o.Warehouse.IsBlank() || o.Warehouse.EqualsIgnoreCase(pricingServiceParameter.Warehouse))
                         && (o.CurrencyCode.IsBlank() || o.CurrencyCode.EqualsIgnoreCase(pricingServiceParameter.CurrencyCode) || o.CurrencyCode.EqualsIgnoreCase(baseCurrencyCode)))
                .ToList();
        }

        protected virtual void SetupRecordTypeMatrixQueries(PricingServiceParameter pricingServiceParameter, bool isUnitListPrice)
        {
            // Cleared first, so types registered by the previous pass cannot carry over into this
            // one.
            this.RecordTypeFuncs.Clear();

            // The list price takes no customer's matrices.
            var pricingCustomer = isUnitListPrice ? null : this.GetPricingCustomer();
            // A blank requested unit of measure falls back to the product's own.
            var unitOfMeasure = pricingServiceParameter.UnitOfMeasure.IsBlank() ? this.Product.UnitOfMeasure : pricingServiceParameter.UnitOfMeasure;
            var productId = this.Product.Id.ToString();
            var productPriceCode = this.Product.PriceCode ?? string.Empty;
            // Without a customer these are empty strings; key turns them into null below, which
            // drops every customer-based record type.
            var customerId = pricingCustomer?.Id.ToString() ?? string.Empty;
            var customerPriceCode = pricingCustomer?.PriceCode ?? string.Empty;
            var parentId = pricingCustomer?.Parent?.Id.ToString() ?? string.Empty;
            var parentPriceCode = pricingCustomer?.Parent?.PriceCode ?? string.Empty;

            Func<PriceMatrix, bool> unitOfMeasureMatches = o => o.UnitOfMeasure.IsBlank() || o.UnitOfMeasure.EqualsIgnoreCase(unitOfMeasure);
            // A null key means the type cannot apply, so it is never registered and
            // GetPriceAndPriceBreaks skips it.
            Action<string, string, string, string> add = (name, recordType, customerKey, productKey) =>
            {
                if (customerKey == null || productKey == null)
                {
                    return;
                }

                // The entry goes under name but matches recordType, so a parent variant searches
                // the customer's record type with the parent's key; registering a name again
                // replaces its filter.
                this.RecordTypeFuncs[name] = query => query.Where(
                    o => o.RecordType.EqualsIgnoreCase(recordType) && unitOfMeasureMatches(o)
                         && o.CustomerKeyPart.EqualsIgnoreCase(customerKey) && o.ProductKeyPart.EqualsIgnoreCase(productKey));
            };

            // Blank values become null so that add drops the type; real keys pass through
            // unchanged.
            Func<string, string> key = value => value.IsBlank() ? null : value;
            // A parent's price code applies only when the customer has none of its own.
            var parentPriceCodeKey = customerPriceCode.IsBlank() ? key(parentPriceCode) : null;

            // E.g. a customer with no parent gives a null parentId key, so ParentCustomerProduct
            // on the next line is never registered.
            add(PriceMatrix.RecordTypeName.CustomerProduct, PriceMatrix.RecordTypeName.CustomerProduct, key(customerId), productId);
            add(PriceMatrix.RecordTypeName.ParentCustomerProduct, PriceMatrix.RecordTypeName.CustomerProduct, key(parentId), productId);
            add(PriceMatrix.RecordTypeName.CustomerProductPriceCode, PriceMatrix.RecordTypeName.CustomerProductPriceCode, key(customerId), key(productPriceCode));
            add(PriceMatrix.RecordTypeName.ParentCustomerProductPriceCode, PriceMatrix.RecordTypeName.CustomerProductPriceCode, key(parentId), key(productPriceCode));
            add(PriceMatrix.RecordTypeName.CustomerPriceCodeProduct, PriceMatrix.RecordTypeName.CustomerPriceCodeProduct, key(customerPriceCode), productId);
            add(PriceMatrix.RecordTypeName.ParentCustomerPriceCodeProduct, PriceMatrix.RecordTypeName.CustomerPriceCodeProduct, parentPriceCodeKey, productId);
            add(PriceMatrix.RecordTypeName.CustomerPriceCodeProductPriceCode, PriceMatrix.RecordTypeName.CustomerPriceCodeProductPriceCode, key(customerPriceCode), key(productPriceCode));
            add(PriceMatrix.RecordTypeName.ParentCustomerPriceCodeProductPriceCode, PriceMatrix.RecordTypeName.CustomerPriceCodeProductPriceCode, parentPriceCodeKey, key(productPriceCode));
            // Customer-only types pair the customer key with an empty product key part.
            add(PriceMatrix.RecordTypeName.Customer, PriceMatrix.RecordTypeName.Customer, key(customerId), string.Empty);
            add(PriceMatrix.RecordTypeName.ParentCustomer, PriceMatrix.RecordTypeName.Customer, key(parentId), string.Empty);
            add(PriceMatrix.RecordTypeName.CustomerPriceCode, PriceMatrix.RecordTypeName.CustomerPriceCode, key(customerPriceCode), string.Empty);
            add(PriceMatrix.RecordTypeName.ParentCustomerPriceCode, PriceMatrix.RecordTypeName.CustomerPriceCode, parentPriceCodeKey, string.Empty);
            // A sale is the regular price, never the list price.
            add(PriceMatrix.RecordTypeName.ProductSale, PriceMatrix.RecordTypeName.ProductSale, isUnitListPrice ? null : string.Empty, productId);
            // Product-only types pair an empty customer key part with the product id or price
            // code; a blank product price code drops ProductPriceCode.
            add(PriceMatrix.RecordTypeName.Product, PriceMatrix.RecordTypeName.Product, string.Empty, productId);
            add(PriceMatrix.RecordTypeName.ProductPriceCode, PriceMatrix.RecordTypeName.ProductPriceCode, string.Empty, key(productPriceCode));
        }

        /// <summary>
        /// The price and breaks from the first record type that has a matrix; the basic list (or,
        /// for the regular price, sale) price when none has.
        /// </summary>
        protected virtual PriceAndPriceBreaks GetPriceAndPriceBreaks(PricingServiceParameter pricingServiceParameter, IList<PriceMatrix> priceMatrixList, bool isUnitListPrice)
        {
            // Rebuilt per pass, because the list and regular passes register different types.
            this.SetupRecordTypeMatrixQueries(pricingServiceParameter, isUnitListPrice);
            foreach (var recordType in this.RecordTypes)
            {
                // Types that add did not register are skipped here, keeping the priority order for
                // the rest.
                if (!this.RecordTypeFuncs.TryGetValue(recordType, out var query))
                {
                    continue;
                }

                // A matrix in the asked currency, then one for a unit of measure, then the latest.
                var priceMatrix = query(priceMatrixList)
                    .OrderByDescending(o => o.CurrencyCode.EqualsIgnoreCase(pricingServiceParameter.CurrencyCode))
                    .ThenByDescending(o => !o.UnitOfMeasure.IsBlank())
                    .ThenByDescending(o => o.ActivateOn)
                    .FirstOrDefault();
                if (priceMatrix == null)
                {
                    // A registered type with no matching matrix falls through to the next type.
                    continue;
                }

                if (!isUnitListPrice)
                {
                    // Only the regular pass records the matrix it used.
                    this.SelectedPriceMatrix = priceMatrix;
                }

                var priceAndPriceBreaks = this.CalculateMatrixPrice(priceMatrix, priceMatrixList, pricingServiceParameter, isUnitListPrice);
                // The sale flag is true only when the chosen matrix is a ProductSale matrix.
                priceAndPriceBreaks.IsSalePrice = priceMatrix.RecordType.EqualsIgnoreCase(PriceMatrix.RecordTypeName.ProductSale);
                return priceAndPriceBreaks;
            }

            // No record type had a matrix, so the product's basic prices apply.
            return this.GetBasicPriceAndPriceBreaks(pricingServiceParameter, isUnitListPrice);
        }

        protected virtual PriceAndPriceBreaks CalculateMatrixPrice(PriceMatrix priceMatrix, IList<PriceMatrix> priceMatrixList, PricingServiceParameter pricingServiceParameter, bool isUnitListPrice)
        {
            // The brackets are read once per matrix; the base price is worked out once and shared
            // by every bracket.
            var brackets = this.GetPriceBrackets(priceMatrix);
            var basePrice = this.ApplyProductMultiplier(pricingServiceParameter, this.GetBasePrice(pricingServiceParameter));
            // A matrix kept for one unit of measure is priced in it; else base-unit prices are
            // scaled to the asked unit.
            var qtyPerBaseUnit = priceMatrix.UnitOfMeasure.IsBlank() ? this.GetQtyPerBaseUnitOfMeasure(pricingServiceParameter.UnitOfMeasure) : 1m;

            // E.g. a matrix with a blank unit of measure, asked for a unit holding 12 base units,
            // turns a bracket amount of 2 into 24, unless the matching calculation adjusts for the
            // unit itself.
            var priceBreaks = new List<ProductPrice>();
            foreach (var bracket in brackets)
            {
                var priceData = new PriceData(this.UnitOfWork)
                {
                    PricingServiceParameter = pricingServiceParameter,
                    Product = this.Product,
                    BillTo = this.BillTo,
                    ShipTo = this.ShipTo,
                    MatrixBrackets = brackets,
                    PriceBracket = bracket,
                    BasePrice = basePrice,
                    TempBasis = this.GetTempBasisValue(bracket.PriceBasis, priceMatrixList, pricingServiceParameter, isUnitListPrice),
                    CalculationFlags = priceMatrix.CalculationFlags
                };

                // The first calculation whose IsMatch is true prices the bracket; with none, the
                // bracket's Amount is used as is.
                var priceCalculation = this.PriceCalculations?.FirstOrDefault(o => o.IsMatch(priceData));
                var price = priceCalculation?.CalculatePrice(priceData) ?? bracket.Amount;
                if (priceCalculation == null || !priceCalculation.AdjustsForUom)
                {
                    price *= qtyPerBaseUnit;
                }

                // Each break is rounded with the matrix's calculation flags through RoundPrice.
                priceBreaks.Add(new ProductPrice { BreakQty = bracket.BreakQty, Price = this.RoundPrice(price, priceMatrix.CalculationFlags) });
            }

            // The break with the highest quantity not above the quantity ordered; below the first
            // break, the first.
            var selected = priceBreaks.Where(o => o.BreakQty <= pricingServiceParameter.QtyOrdered).OrderByDescending(o => o.BreakQty).FirstOrDefault() ?? priceBreaks.FirstOrDefault();

            // E.g. breaks at 1, 10 and 50 with 25 ordered select the break at 10; with 0.5
            // ordered, the break at 1 is used.
            var priceAndPriceBreaks = new PriceAndPriceBreaks { PriceBreaks = priceBreaks, IsUnitRegularPrice = !isUnitListPrice };
            // The price is tagged with the matrix's currency, or the base currency when it has
            // none, and is 0 when there are no breaks.
            priceAndPriceBreaks.SetPrice(selected?.Price ?? 0m, priceMatrix.CurrencyCode.IsBlank() ? this.BaseCurrency.CurrencyCode : priceMatrix.CurrencyCode);
            // The price is then converted from that currency into the asked currency.
            this.PerformCurrencyConversion(pricingServiceParameter.CurrencyCode, priceAndPriceBreaks);
            return priceAndPriceBreaks;
        }

        protected virtual PriceAndPriceBreaks GetBasicPriceAndPriceBreaks(PricingServiceParameter pricingServiceParameter, bool isUnitListPrice)
        {
            // A sale needs a start date: a null start becomes MaxValue and never lies on or before
            // the pricing date, while a null end leaves the sale open-ended.
            var isOnSale = !isUnitListPrice && this.Product.BasicSalePrice.HasValue
                           && (this.Product.BasicSaleStartDate ?? DateTimeOffset.MaxValue) <= pricingServiceParameter.PricingDate
                           && (this.Product.BasicSaleEndDate ?? DateTimeOffset.MaxValue) > pricingServiceParameter.PricingDate;
            // The basic price is per base unit and is scaled to the asked unit, e.g. 3 per unit
            // times 12 units per case gives 36.
            var price = (isOnSale ? this.Product.BasicSalePrice.Value : this.Product.BasicListPrice) * this.GetQtyPerBaseUnitOfMeasure(pricingServiceParameter.UnitOfMeasure);

            var priceAndPriceBreaks = new PriceAndPriceBreaks
            {
                PriceBreaks = new List<ProductPrice> { new ProductPrice { BreakQty = 1, Price = price } },
                IsSalePrice = isOnSale,
                IsUnitRegularPrice = !isUnitListPrice
            };
            // Basic prices are always in the base currency before conversion.
            priceAndPriceBreaks.SetPrice(price, this.BaseCurrency.CurrencyCode);
            this.PerformCurrencyConversion(pricingServiceParameter.CurrencyCode, priceAndPriceBreaks);
            return priceAndPriceBreaks;
        }

        /// <summary>
        /// The matrix's eleven brackets, up to the first after the first whose break quantity is
        /// not above zero.
        /// </summary>
        protected virtual List<PriceBracket> GetPriceBrackets(PriceMatrix priceMatrix)
        {
            // Builds property names from a prefix and a two-digit index, e.g. "BreakQty" and 3
            // give "BreakQty03"; the invariant culture keeps the digits the same everywhere.
            Func<string, int, object> getFieldValue = (propertyPrefix, index) =>
                typeof(PriceMatrix).GetProperty(propertyPrefix + index.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0')).GetValue(priceMatrix, null);

            var result = new List<PriceBracket>();
            for (var index = 1; index <= 11; index++)
            {
                // The values are unboxed as decimal and string, so each numbered property must
                // hold that type.
                var breakQty = (decimal)getFieldValue("BreakQty", index);
                // The first bracket is always kept, even with a zero break; e.g. breaks 1, 10, 0,
                // 50 give two brackets, 1 and 10, and the 50 is never read.
                if (index > 1 && breakQty <= 0)
                {
                    break;
                }

                result.Add(
                    new PriceBracket
                    {
                        BreakQty = breakQty,
                        Amount = (decimal)getFieldValue("Amount", index),
                        AltAmount = (decimal)getFieldValue("AltAmount", index),
                        AdjustmentType = (string)getFieldValue("AdjustmentType", index) ?? string.Empty,
                        PriceBasis = (string)getFieldValue("PriceBasis", index) ?? string.Empty
                    });
            }

            return result;
        }

        /// <summary>
        /// The value a bracket's price basis stands for: "C" the unit cost (with the product's
        /// multiplier), "L" the list price, anything else the base price.
        /// </summary>
        protected virtual decimal GetTempBasisValue(string priceBasis, IList<PriceMatrix> priceMatrixList, PricingServiceParameter pricingServiceParameter, bool isUnitListPrice)
        {
            // The basis codes are compared ignoring case, so "c" and "l" work the same as "C" and
            // "L".
            if (priceBasis.EqualsIgnoreCase("C"))
            {
                return this.ApplyProductMultiplier(pricingServiceParameter, this.GetProductUnitCost(this.Product, pricingServiceParameter.Warehouse));
            }

            // A blank or unknown basis falls back to the base price.
            return priceBasis.EqualsIgnoreCase("L") ? this.Product.BasicListPrice : this.GetBasePrice(pricingServiceParameter);
        }

        protected virtual decimal ApplyProductMultiplier(PricingServiceParameter pricingServiceParameter, decimal price)
        {
            // Returns the price unchanged; overriding it changes both the base price and the cost
            // basis, which call it.
            return price;
        }

        protected virtual decimal GetQtyPerBaseUnitOfMeasure(string unitOfMeasure)
        {
            // A blank unit or the product's own unit means one base unit each.
            if (unitOfMeasure.IsBlank() || this.Product.UnitOfMeasure.EqualsIgnoreCase(unitOfMeasure))
            {
                return 1m;
            }

            // A unit the product does not list also counts as 1; e.g. a listed case of 12 gives
            // 12.
            var productUnitOfMeasure = this.Product.ProductUnitOfMeasures.FirstOrDefault(o => o.UnitOfMeasure.EqualsIgnoreCase(unitOfMeasure));
            return productUnitOfMeasure?.QtyPerBaseUnitOfMeasure ?? 1m;
        }
    }
}
