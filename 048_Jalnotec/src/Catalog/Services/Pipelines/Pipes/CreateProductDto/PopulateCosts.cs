/*
 * Computes a cost figure for a product being turned into a DTO, but only for salespeople working
 * from an order line. Execute hands the pipeline's inputs to PopulateUnitCost. That method calls
 * GetUnitCost, which builds the cost in base currency and converts it once at the end.
 * GetConfigUnitCost adds the costs of selected configuration options by calling GetUnitCost again
 * for each option product. The converted value and its formatted display string are written to the
 * DTO's pricing.
 */
using System;
using System.Data;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
    public sealed class PopulateCosts : IPipe<CreateProductDtoParameter, CreateProductDtoResult>, IMultiInstanceDependency, IDependency, IExtension
    {
        private readonly System.Lazy<ICurrencyFormatProvider> currencyFormatProvider;
        private readonly System.Lazy<IOrderLineUtilities> orderLineUtilities;

        public PopulateCosts(System.Lazy<ICurrencyFormatProvider> currencyFormatProvider, System.Lazy<IOrderLineUtilities> orderLineUtilities)
        {
            this.currencyFormatProvider = currencyFormatProvider;
            this.orderLineUtilities = orderLineUtilities;
        }

        public int Order => 1500;

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            PopulateUnitCost(
                unitOfWork,
                this.orderLineUtilities,
                this.currencyFormatProvider,
                result.IsSalesperson,
                parameter.Product,
                parameter.GetProductPriceParameter?.OrderLine,
                result.PricingUnitOfMeasure,
                SiteContext.Current.CurrencyDto,
                result.ProductDto);
            return result;
        }

        /// <summary>
        /// Leaves the DTO's pricing untouched unless the user is a salesperson and an order line is
        /// present. The order line supplies both the warehouse and the configuration data set used
        /// for the cost.
        /// </summary>
        internal static void PopulateUnitCost(IUnitOfWork unitOfWork, System.Lazy<IOrderLineUtilities> orderLineUtilities, System.Lazy<ICurrencyFormatProvider> currencyFormatProvider, bool isSalesperson, Product product, OrderLine orderLine, string pricingUnitOfMeasure, CurrencyDto currencyDto, ProductDto productDto)
        {
            if (!isSalesperson)
            {
                return;
            }

            if (orderLine == null)
            {
                return;
            }

            // The currency repository's cached default is used as the base currency, meaning the
            // currency in which stored costs are held before conversion.
            productDto.Pricing.UnitCost = GetUnitCost(
                unitOfWork,
                product,
                orderLine.CustomerOrder.DefaultWarehouse,
                pricingUnitOfMeasure,
                orderLineUtilities.Value.GetConfigDataSet(orderLine),
                currencyDto,
                unitOfWork.GetTypedRepository<ICurrencyRepository>().GetCachedDefault());

            productDto.Pricing.UnitCostDisplay = currencyFormatProvider.Value.GetString(productDto.Pricing.UnitCost, currencyDto);
        }

        /// <summary>
        /// Builds the cost in several steps. The product cost is replaced by the warehouse-specific
        /// cost when that is positive. It is then scaled to the pricing unit of measure, configured
        /// option costs are added, and the total is converted. Worked example: a product cost of 10
        /// with a warehouse cost of 12 gives 12. A pricing unit with QtyPerBaseUnitOfMeasure 6
        /// gives 72. An option costing 5 gives 77. A rate of 1.3 then gives 100.1.
        /// </summary>
        internal static decimal GetUnitCost(IUnitOfWork unitOfWork, Product product, Warehouse warehouse, string pricingUnitOfMeasure, DataSet configDataSet, CurrencyDto currentCurrency, CurrencyDto baseCurrency)
        {
            var unitCost = product.UnitCost;
            // A null warehouse, such as an order without a default warehouse, keeps the
            // product-level cost.
            if (warehouse != null)
            {
                var unitOfMeasureCost = product.ProductWarehouses.FirstOrDefault(o => o.WarehouseId == warehouse.Id);
                if (unitOfMeasureCost != null && unitOfMeasureCost.UnitCost > 0)
                {
                    unitCost = unitOfMeasureCost.UnitCost;
                }
            }

            // A blank pricing unit, or one equal to the product's own unit, means no scaling.
            // Quantities of 1 or less are ignored.
            if (!pricingUnitOfMeasure.IsBlank() && !product.UnitOfMeasure.EqualsIgnoreCase(pricingUnitOfMeasure))
            {
                var productUnitOfMeasure = product.ProductUnitOfMeasures.FirstOrDefault(o => o.UnitOfMeasure.EqualsIgnoreCase(pricingUnitOfMeasure));
                if (productUnitOfMeasure != null && productUnitOfMeasure.QtyPerBaseUnitOfMeasure > 1)
                {
                    unitCost *= productUnitOfMeasure.QtyPerBaseUnitOfMeasure;
                }
            }

            unitCost += GetConfigUnitCost(
                unitOfWork,
                product,
                warehouse,
                pricingUnitOfMeasure,
                configDataSet,
                baseCurrency);
            return PerformCurrencyConversion(currentCurrency, baseCurrency, unitCost);
        }

        /// <summary>
        /// Returns 0 when there is no data set or it has no "SectionOption" table.
        /// </summary>
        internal static decimal GetConfigUnitCost(IUnitOfWork unitOfWork, Product product, Warehouse warehouse, string pricingUnitOfMeasure, DataSet configDataSet, CurrencyDto baseCurrency)
        {
            if (configDataSet == null || !configDataSet.Tables.Contains("SectionOption"))
            {
                return 0;
            }

            var productRepository = unitOfWork.GetRepository<Product>();
            decimal unitCost;

            unitCost = 0;
            foreach (DataRow row in configDataSet.Tables["SectionOption"].Rows)
            {
                // Fixed configurations count every row whether or not it is marked Selected.
                // Otherwise a null or false Selected skips the row.
                if (!product.IsFixedConfiguration && (row["Selected"] == DBNull.Value || !Convert.ToBoolean(row["Selected"])))
                {
                    continue;
                }

                if (row["UseProductPrice"] == DBNull.Value || !Convert.ToBoolean(row["UseProductPrice"]))
                {
                    continue;
                }

                var optionProduct = productRepository.Get(row["ProductId"].ToString());
                if (optionProduct != null)
                {
                    // Each option product is passed a null data set, so options of options are not
                    // added. Base currency is passed as both currencies, so no conversion happens
                    // here. The caller converts the whole total once. The same pricing unit and
                    // warehouse rules apply to the option product.
                    unitCost += GetUnitCost(
                        unitOfWork,
                        optionProduct,
                        warehouse,
                        pricingUnitOfMeasure,
                        null,
                        baseCurrency,
                        baseCurrency);
                }
            }

            return unitCost;
        }

        /// <summary>
        /// Prices already in the base currency are returned unchanged, with codes compared
        /// case-insensitively.
        /// </summary>
        internal static decimal PerformCurrencyConversion(CurrencyDto currentCurrency, CurrencyDto baseCurrency, decimal price)
        {
            if (currentCurrency.CurrencyCode.EqualsIgnoreCase(baseCurrency.CurrencyCode))
            {
                return price;
            }

            // Picks the rate with the latest effective date that is not in the future, relative to
            // DateTimeProvider's current time.
            var currentCurrencyRate = currentCurrency.CurrencyRates.Where(o => o.EffectiveDate <= DateTimeProvider.Current.Now).OrderByDescending(o => o.EffectiveDate).FirstOrDefault();

            // Having no such rate, including when every rate is future-dated, is treated as an
            // error rather than falling back to the unconverted price.
            if (currentCurrencyRate == null)
            {
                throw new NullReferenceException("Could not find a currency conversion rate for " + currentCurrency.CurrencyCode);
            }

            return price * currentCurrencyRate.ConversionRate;
        }
    }
}
