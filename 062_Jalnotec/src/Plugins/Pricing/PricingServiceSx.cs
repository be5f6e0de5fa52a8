/*
 * Works out the SX-style price for the current Product by overriding members of
 * PricingServiceGeneric. It supplies the list of price calculations, a priority list of
 * price-matrix record types, and a fallback base price taken from warehouse, product and list
 * values. It also applies an optional per-product multiplier. GetMatrixProducts and
 * SetupRecordTypeMatrixQueries build product keys with the same "P-", "C-" and "L-" prefixes, so
 * matrix rows are matched on ProductKeyPart. The names in RecordTypes are the same strings used as
 * keys in RecordTypeFuncs. The inherited Product, PriceCalculations, RecordTypes, RecordTypeFuncs
 * and RoundPrice are the state these members share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.Pricing
{
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using PriceCalculation;

    /// <summary>
    /// A standard SX pricing service implementation.
    /// </summary>
    [DependencyName("Sx")]
    public class PricingServiceSx : PricingServiceGeneric
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PricingServiceSx" /> class.
        /// </summary>
        /// <param name="unitOfWorkFactory">The unit of work factory.</param>
        /// <param name="currencyFormatProvider">The currency format provider.</param>
        /// <param name="orderLineUtilities">The order line utilities.</param>
        /// <param name="pricingServiceFactory">The pricing service factory.</param>
        public PricingServiceSx(IUnitOfWorkFactory unitOfWorkFactory, ICurrencyFormatProvider currencyFormatProvider, IOrderLineUtilities orderLineUtilities, IPricingServiceFactory pricingServiceFactory, IPerRequestCacheManager perRequestCacheManager, IPriceMatrixUtilities priceMatrixUtilities, PricingSettings pricingSettings)
            : base(unitOfWorkFactory, currencyFormatProvider, orderLineUtilities, pricingServiceFactory, perRequestCacheManager, priceMatrixUtilities, pricingSettings)
        {
            // Resolves an IPriceRound through the service locator. When one is returned, its Round
            // method replaces RoundPrice; when null comes back, the RoundPrice set by the base
            // constructor stays in place.
            var pricer = DependencyLocator.Current.GetInstance<IPriceRound>();
            if (pricer != null)
                RoundPrice = pricer.Round;
        }
        #endregion

        #region Methods
        /// <summary>
        /// These are the product and warehouse property names the lookups below read. They are
        /// virtual, so a subclass can point them at other properties without rewriting the methods
        /// that use them.
        /// </summary>
        public virtual string BasePricePropertyName => @"ERP_BasePrice";
        public virtual string ProductCategoryPropertyName => @"ERP_ProdCat";
        public virtual string ProductLinePropertyName => @"ERP_ProdLine";
        public virtual string SpecialCostPriceMultiplierPropertyName => @"SpecialCostPriceMultiplier";
        /// <summary>
        /// This is read from the ProductWarehouse record, not the product, so it is a different
        /// property from BasePricePropertyName even though the names look alike.
        /// </summary>
        public virtual string WarehousePricePropertyName => @"BasePrice";

        /// <summary>
        /// Replaces PriceCalculations with a new list of eight calculation objects. Whatever list
        /// was there before is discarded rather than added to.
        /// </summary>
        protected override void CreatePriceCalculations()
        {
            this.PriceCalculations = new List<
            IPriceCalculation>
            {
                    new OverrideSx(),
                    new Markup(),
                    new MarginSx(),
                    new CustomerLevel(),
                    new CustomerLevelOverride(),
                    new CustomerLevelMargin(),
                    new CustomerLevelDiscountX(),
                    new VendorMarkup(),
                };
        }

        /// <summary>
        /// Sets the nineteen record-type names in priority order. Each name must match, character
        /// for character, a key added in SetupRecordTypeMatrixQueries. The "Parent …" names are
        /// only keys; their filters query the non-parent RecordType values with the parent
        /// customer's id or price code.
        /// </summary>
        protected override void SetRecordTypePriority()
        {
            this.RecordTypes = new List<string>
            {
                "Customer/Product",
                "Parent Customer/Product",
                "Customer/Product Price Code",
                "Parent Customer/Product Price Code",
                "Customer/Product Price Line",
                "Parent Customer/Product Price Line",
                "Customer/Product Price Category",
                "Parent Customer/Product Price Category",
                "Customer Price Code/Product",
                "Parent Customer Price Code/Product",
                "Customer Price Code/Product Price Code",
                "Parent Customer Price Code/Product Price Code",
                "Customer",
                "Parent Customer",
                "Customer Price Code",
                "Parent Customer Price Code",
                "Product",
                "Product Price Code",
                "Product Sale",
            };
        }

        /// <summary>
        /// Takes the first positive price from three sources in turn: the warehouse's BasePrice
        /// property, then the product's ERP_BasePrice property, then BasicListPrice. For example, a
        /// warehouse value "0" and a product value "12.50" give 12.50. A warehouse value "abc" with
        /// a blank product value falls through to BasicListPrice.
        /// </summary>
        protected override decimal GetBasePrice(PricingServiceParameter pricingServiceParameter)
        {
            decimal price = default;

            // The warehouse is picked by a case-sensitive match of its Name to the parameter's
            // Warehouse. When no warehouse matches, the ?. yields a null string and parsing is
            // skipped.
            var priceString = Product.ProductWarehouses.FirstOrDefault(pw => pw.Warehouse.Name.Equals(pricingServiceParameter.Warehouse))?.GetProperty(WarehousePricePropertyName);
            // The TryParse result is discarded because a failed parse sets price to zero, and zero
            // already sends control to the next fallback. Parsing uses the current culture, so the
            // decimal separator it expects depends on that culture.
            if (!priceString.IsBlank())
                _ = decimal.TryParse(priceString, out price);

            // Zero and negative values count as "no price", not just values that failed to parse.
            if (price <= decimal.Zero)
            {
                priceString = Product.GetProperty(BasePricePropertyName);
                if (!priceString.IsBlank())
                    _ = decimal.TryParse(priceString, out price);
            }

            // This is the last fallback, so the result is whatever BasicListPrice holds, even if
            // that is zero.
            if (price <= decimal.Zero)
                price = Product.BasicListPrice;

            return price;
        }

        /// <summary>
        /// Multiplies the price by the product's SpecialCostPriceMultiplier when that value parses
        /// and is positive and not one. For example, a price of 20 with "1.5" gives 30. The values
        /// "0", "-2", "1", "abc" or blank, or a null Product, leave 20 unchanged.
        /// </summary>
        protected override decimal ApplyProductMultiplier(PricingServiceParameter pricingServiceParameter, decimal price)
        {
            var afterProductMultiplierPrice = price;

            if (Product != null)
            {
                var priceMultiplier = Product.GetProperty(SpecialCostPriceMultiplierPropertyName);
                if (!priceMultiplier.IsBlank() && decimal.TryParse(priceMultiplier, out decimal multiplier)
                        && !(multiplier <= decimal.Zero || multiplier == decimal.One))
                {
                    afterProductMultiplierPrice *= multiplier;
                }
            }

            return afterProductMultiplierPrice;
        }

        /// <summary>
        /// Keeps only the last character of priceBasis before handing it to the base
        /// implementation; for example, "XL" becomes "L". priceBasis must be at least one character
        /// long, because an empty string makes Substring(-1, 1) throw.
        /// </summary>
        protected override decimal GetTempBasisValue(string priceBasis, IList<PriceMatrix> priceMatrixList, PricingServiceParameter pricingServiceParameter, bool isUnitListPrice)
        {
            priceBasis = priceBasis.Substring(priceBasis.Length - 1, 1);
            return base.GetTempBasisValue(priceBasis, priceMatrixList, pricingServiceParameter, isUnitListPrice);
        }

        /// <summary>
        /// Builds the product keys for matrix lookup: the product Id, then "P-" plus the price
        /// code, "C-" plus the ERP_ProdCat value and "L-" plus the ERP_ProdLine value. For example,
        /// price code "A1", category "TOOLS" and a blank line give [Id, "P-A1", "C-TOOLS"].
        /// </summary>
        protected override List<string> GetMatrixProducts(PricingServiceParameter pricingServiceParameter)
        {
            // product guid, product price code, product category, product line

            var productIds = new List<string>
            {
                Product.Id.ToString(),
            };

            // When the product has no price code, only the Id is returned, so category and line
            // keys are left out even if those properties are set.
            if (Product.PriceCode.IsBlank())
                return productIds;

            productIds.Add($"P-{Product.PriceCode}");

            var productCategory = Product.GetProperty(ProductCategoryPropertyName, string.Empty);
            if (!productCategory.IsBlank())
                productIds.Add($"C-{productCategory}");

            var productLine = Product.GetProperty(ProductLinePropertyName, string.Empty);
            if (!productLine.IsBlank())
                productIds.Add($"L-{productLine}");

            return productIds;
        }

        /// <summary>
        /// Rebuilds RecordTypeFuncs as named filters over PriceMatrix queries, one for each record
        /// type that applies to the current Product and pricing customer. The lambdas capture the
        /// local strings and Product, so they read those values whenever a filter is applied.
        /// </summary>
        protected override void SetupRecordTypeMatrixQueries(PricingServiceParameter pricingServiceParameter, bool isUnitListPrice)
        {
            // Clearing first means each call starts from an empty set of entries instead of adding
            // to those from an earlier call for another product or customer.
            RecordTypeFuncs.Clear();

            // For a unit list price no customer is used, so every customer string below is empty.
            // Only the Product Price Code, Product and Product Sale entries can then be added.
            var pricingCustomer = isUnitListPrice ? null : GetPricingCustomer();

            // The parameter's unit of measure takes precedence; the product's own unit is used
            // only when the parameter's is blank. Both are trimmed before comparison.
            var unitOfMeasure = pricingServiceParameter.UnitOfMeasure.IsBlank() ? Product.UnitOfMeasure.Trim() : pricingServiceParameter.UnitOfMeasure.Trim();

            // Empty strings stand for "no customer", "no parent" or "no price code", and the
            // IsBlank checks below skip the related entries.
            var customerId = pricingCustomer?.Id.ToString() ?? string.Empty;
            var customerPriceCode = pricingCustomer?.PriceCode.Trim() ?? string.Empty;

            var parentCustomerId = pricingCustomer?.Parent?.Id.ToString() ?? string.Empty;
            var parentCustomerPriceCode = pricingCustomer?.Parent?.PriceCode.Trim() ?? string.Empty;

            if (!customerId.IsBlank())
            {
                // A matrix row matches the requested unit of measure, or has an empty
                // UnitOfMeasure and so applies to every unit.
                RecordTypeFuncs.Add("Customer/Product",
                    query => query.Where(pm => pm.RecordType.Equals("Customer/Product", StringComparison.OrdinalIgnoreCase)
                        && (pm.UnitOfMeasure.Equals(unitOfMeasure, StringComparison.OrdinalIgnoreCase) || pm.UnitOfMeasure.Equals(string.Empty))
                        && pm.CustomerKeyPart.Equals(customerId, StringComparison.OrdinalIgnoreCase)
                        && pm.ProductKeyPart.Equals(Product.Id.ToString(), StringComparison.OrdinalIgnoreCase)));
            }

            if (!parentCustomerId.IsBlank())
            {
                // This filter queries the "Customer/Product" record type with the parent's id. The
                // "Parent …" key only keeps it apart from the customer's own entry.
                RecordTypeFuncs.Add("Parent Customer/Product",
                    query => query.Where(pm => pm.RecordType.Equals("Customer/Product", StringComparison.OrdinalIgnoreCase)
                        && (pm.UnitOfMeasure.Equals(unitOfMeasure, StringComparison.OrdinalIgnoreCase) || pm.UnitOfMeasure.Equals(string.Empty))
                        && pm.CustomerKeyPart.Equals(parentCustomerId, StringComparison.OrdinalIgnoreCase)
                        && pm.ProductKeyPart.Equals(Product.Id.ToString(), StringComparison.OrdinalIgnoreCase)));
            }

            if (!customerId.IsBlank())
            {
                // Price-code filters have no unit-of-measure condition, so a matching row applies
                // whatever unit is requested.
                RecordTypeFuncs.Add("Customer/Product Price Code",
                    query => query.Where(pm => pm.RecordType.Equals("Customer/Product Price Code", StringComparison.OrdinalIgnoreCase)
                        && pm.CustomerKeyPart.Equals(customerId, StringComparison.OrdinalIgnoreCase)
                        && pm.ProductKeyPart.Equals("P-" + Product.PriceCode, StringComparison.OrdinalIgnoreCase)));
            }

            if (!parentCustomerId.IsBlank())
            {
                RecordTypeFuncs.Add("Parent Customer/Product Price Code",
                    query => query.Where(pm => pm.RecordType.Equals("Customer/Product Price Code", StringComparison.OrdinalIgnoreCase)
                        && pm.CustomerKeyPart.Equals(parentCustomerId, StringComparison.OrdinalIgnoreCase)
                        && pm.ProductKeyPart.Equals("P-" + Product.PriceCode, StringComparison.OrdinalIgnoreCase)));
            }

            if (!customerId.IsBlank())
            {
                // The price line key is built with the same "L-" prefix as GetMatrixProducts. When
                // ERP_ProdLine is blank, no entry is added.
                var priceLine = string.Empty;
                var productPriceClass = Product.GetProperty(ProductLinePropertyName, string.Empty);
                if (!productPriceClass.IsBlank())
                    priceLine = $"L-{productPriceClass}";

                if (!priceLine.IsBlank())
                {
                    RecordTypeFuncs.Add("Customer/Product Price Line",
                        query => query.Where(pm => pm.RecordType.Equals("Customer/Product Price Line", StringComparison.OrdinalIgnoreCase)
                            && pm.CustomerKeyPart.Equals(customerId, StringComparison.OrdinalIgnoreCase)
                            && pm.ProductKeyPart.Equals(priceLine, StringComparison.OrdinalIgnoreCase)));
                }
            }

            if (!parentCustomerId.IsBlank())
            {
                var priceLine = string.Empty;
                var productPriceClass = Product.GetProperty(ProductLinePropertyName, string.Empty);
                if (!productPriceClass.IsBlank())
                    priceLine = $"L-{productPriceClass}";

                if (!priceLine.IsBlank())
                {
                    RecordTypeFuncs.Add("Parent Customer/Product Price Line",
                        query => query.Where(pm => pm.RecordType.Equals("Customer/Product Price Line", StringComparison.OrdinalIgnoreCase)
                            && pm.CustomerKeyPart.Equals(parentCustomerId, StringComparison.OrdinalIgnoreCase)
                            && pm.ProductKeyPart.Equals(priceLine, StringComparison.OrdinalIgnoreCase)));
                }
            }

            if (!customerId.IsBlank())
            {
                // The category key uses the "C-" prefix. When ERP_ProdCat is blank, no entry is
                // added.
                var productErpCategory = string.Empty;
                var productPriceClass = Product.GetProperty(ProductCategoryPropertyName, string.Empty);
                if (!productPriceClass.IsBlank())
                    productErpCategory = $"C-{productPriceClass}";

                if (!productErpCategory.IsBlank())
                {
                    RecordTypeFuncs.Add("Customer/Product Price Category",
                        query => query.Where(pm => pm.RecordType.Equals("Customer/Product Price Category", StringComparison.OrdinalIgnoreCase)
                            && pm.CustomerKeyPart.Equals(customerId, StringComparison.OrdinalIgnoreCase)
                            && pm.ProductKeyPart.Equals(productErpCategory, StringComparison.OrdinalIgnoreCase)));
                }
            }

            if (!parentCustomerId.IsBlank())
            {
                var productErpCategory = string.Empty;
                var productPriceClass = Product.GetProperty(ProductCategoryPropertyName, string.Empty);
                if (!productPriceClass.IsBlank())
                    productErpCategory = $"C-{productPriceClass}";

                if (!productErpCategory.IsBlank())
                {
                    RecordTypeFuncs.Add("Parent Customer/Product Price Category",
                        query => query.Where(pm => pm.RecordType.Equals("Customer/Product Price Category", StringComparison.OrdinalIgnoreCase)
                            && pm.CustomerKeyPart.Equals(parentCustomerId, StringComparison.OrdinalIgnoreCase)
                            && pm.ProductKeyPart.Equals(productErpCategory, StringComparison.OrdinalIgnoreCase)));
                }
            }

            if (!customerPriceCode.IsBlank())
            {
                RecordTypeFuncs.Add("Customer Price Code/Product",
                    query => query.Where(pm => pm.RecordType.Equals("Customer Price Code/Product", StringComparison.OrdinalIgnoreCase)
                        && (pm.UnitOfMeasure.Equals(unitOfMeasure, StringComparison.OrdinalIgnoreCase) || pm.UnitOfMeasure.Equals(string.Empty))
                        && pm.CustomerKeyPart.Equals(customerPriceCode, StringComparison.OrdinalIgnoreCase)
                        && pm.ProductKeyPart.Equals(Product.Id.ToString(), StringComparison.OrdinalIgnoreCase)));
            }

            // Parent price-code entries are added only when the customer has no price code of its
            // own. Parent id entries, by contrast, are added alongside the customer's id entries.
            // For example, a customer with code "B" and a parent with code "A" gets only the "B"
            // filters.
            if (!parentCustomerPriceCode.IsBlank() && customerPriceCode.IsBlank())
            {
                RecordTypeFuncs.Add("Parent Customer Price Code/Product",
                    query => query.Where(pm => pm.RecordType.Equals("Customer Price Code/Product", StringComparison.OrdinalIgnoreCase)
                        && (pm.UnitOfMeasure.Equals(unitOfMeasure, StringComparison.OrdinalIgnoreCase) || pm.UnitOfMeasure.Equals(string.Empty))
                        && pm.CustomerKeyPart.Equals(parentCustomerPriceCode, StringComparison.OrdinalIgnoreCase)
                        && pm.ProductKeyPart.Equals(Product.Id.ToString(), StringComparison.OrdinalIgnoreCase)));
            }

            // This pair also needs a product price code, because the product side of the key is
            // "P-" plus that code.
            if (!customerPriceCode.IsBlank() && !Product.PriceCode.IsBlank())
            {
                RecordTypeFuncs.Add("Customer Price Code/Product Price Code",
                    query => query.Where(pm => pm.RecordType.Equals("Customer Price Code/Product Price Code", StringComparison.OrdinalIgnoreCase)
                        && pm.CustomerKeyPart.Equals(customerPriceCode, StringComparison.OrdinalIgnoreCase)
                        && pm.ProductKeyPart.Equals("P-" + Product.PriceCode, StringComparison.OrdinalIgnoreCase)));
            }

            if (!parentCustomerPriceCode.IsBlank() && !Product.PriceCode.IsBlank() && customerPriceCode.IsBlank())
            {
                RecordTypeFuncs.Add("Parent Customer Price Code/Product Price Code",
                    query => query.Where(pm => pm.RecordType.Equals("Customer Price Code/Product Price Code", StringComparison.OrdinalIgnoreCase)
                        && pm.CustomerKeyPart.Equals(parentCustomerPriceCode, StringComparison.OrdinalIgnoreCase)
                        && pm.ProductKeyPart.Equals("P-" + Product.PriceCode, StringComparison.OrdinalIgnoreCase)));
            }

            // Customer-wide rows match on the customer key only, with no product or unit
            // condition.
            if (!customerId.IsBlank())
            {
                RecordTypeFuncs.Add("Customer",
                    query => query.Where(pm => pm.RecordType.Equals("Customer", StringComparison.OrdinalIgnoreCase)
                         && pm.CustomerKeyPart.Equals(customerId, StringComparison.OrdinalIgnoreCase)));
            }

            if (!parentCustomerId.IsBlank())
            {
                RecordTypeFuncs.Add("Parent Customer",
                    query => query.Where(pm => pm.RecordType.Equals("Customer", StringComparison.OrdinalIgnoreCase)
                        && pm.CustomerKeyPart.Equals(parentCustomerId, StringComparison.OrdinalIgnoreCase)));
            }

            if (!customerPriceCode.IsBlank())
            {
                RecordTypeFuncs.Add("Customer Price Code",
                    query => query.Where(pm => pm.RecordType.Equals("Customer Price Code", StringComparison.OrdinalIgnoreCase)
                        && pm.CustomerKeyPart.Equals(customerPriceCode, StringComparison.OrdinalIgnoreCase)));
            }

            if (!parentCustomerPriceCode.IsBlank() && customerPriceCode.IsBlank())
            {
                RecordTypeFuncs.Add("Parent Customer Price Code",
                    query => query.Where(pm => pm.RecordType.Equals("Customer Price Code", StringComparison.OrdinalIgnoreCase)
                        && pm.CustomerKeyPart.Equals(parentCustomerPriceCode, StringComparison.OrdinalIgnoreCase)));
            }

            // This is the only product-level filter that depends on the product having a price
            // code.
            if (!Product.PriceCode.IsBlank())
            {
                RecordTypeFuncs.Add("Product Price Code",
                    query => query.Where(pm => pm.RecordType.Equals("Product Price Code", StringComparison.OrdinalIgnoreCase)
                        && (pm.UnitOfMeasure.Equals(unitOfMeasure, StringComparison.OrdinalIgnoreCase) || pm.UnitOfMeasure.Equals(string.Empty))
                        && pm.ProductKeyPart.Equals("P-" + Product.PriceCode, StringComparison.OrdinalIgnoreCase)));
            }

            // The Product and Product Sale entries are always added, even for a unit list price.
            // They match only rows whose CustomerKeyPart is empty, so customer-specific rows never
            // satisfy them.
            RecordTypeFuncs.Add("Product",
                query => query.Where(pm => pm.RecordType.Equals("Product", StringComparison.OrdinalIgnoreCase)
                        && (pm.UnitOfMeasure.Equals(unitOfMeasure, StringComparison.OrdinalIgnoreCase) || pm.UnitOfMeasure.Equals(string.Empty))
                        && pm.CustomerKeyPart.Equals(string.Empty, StringComparison.OrdinalIgnoreCase)
                        && pm.ProductKeyPart.Equals(Product.Id.ToString(), StringComparison.OrdinalIgnoreCase)));

            // This is the same filter as Product except for the RecordType value, so sale rows are
            // kept separate from regular product rows.
            RecordTypeFuncs.Add("Product Sale",
                query => query.Where(pm => pm.RecordType.Equals("Product Sale", StringComparison.OrdinalIgnoreCase)
                        && (pm.UnitOfMeasure.Equals(unitOfMeasure, StringComparison.OrdinalIgnoreCase) || pm.UnitOfMeasure.Equals(string.Empty))
                        && pm.CustomerKeyPart.Equals(string.Empty, StringComparison.OrdinalIgnoreCase)
                        && pm.ProductKeyPart.Equals(Product.Id.ToString(), StringComparison.OrdinalIgnoreCase)));
        }
        #endregion
    }
}
