/*
 * Gets prices by running a SQL stored procedure: the one named on the parameter, or else the one
 * from StoredProcedurePricingSettings. The procedure runs once for the list price and once for the
 * regular price, both filling the same result object. In each run, the first result set supplies
 * break prices and the second supplies the price and a sale flag. If either price comes back zero,
 * CheckUnitOfMeasurePricing reruns the procedure in the product's base unit of measure and scales
 * the price up. Display, extended and VAT prices are then added from the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Entities;
using System.Data.SqlClient;
using Jalnotec.Core.SystemSetting.Groups;

namespace Jalnotec.Plugins.Pricing
{
    /// <summary>
    /// The constant matches the "StoredProcedure" value named in the field dependency of
    /// StoredProcedurePricingSettings.
    /// </summary>
    [DependencyName(DependencyName)]
    [Obsolete]
    public class PricingServiceStoredProcedure : PricingServiceBase
    {
        #region Constants

        /// <summary>
        /// The new modifier hides the inherited DependencyName member for this class.
        /// </summary>
        public new const string DependencyName = "StoredProcedure";

        #endregion

        #region Fields

        /// <summary>
        /// Supplies the default procedure name when the parameter carries none.
        /// </summary>
        protected readonly StoredProcedurePricingSettings StoredProcedurePricingSettings;

        #endregion

        #region Constructors

        public PricingServiceStoredProcedure(
            IUnitOfWorkFactory unitOfWorkFactory,
            ICurrencyFormatProvider currencyFormatProvider,
            IOrderLineUtilities orderLineUtilities,
            IPricingServiceFactory pricingServiceFactory,
            PricingSettings pricingSettings,
            StoredProcedurePricingSettings storedProcedurePricingSettings)
            : base(unitOfWorkFactory, currencyFormatProvider, orderLineUtilities, pricingServiceFactory, pricingSettings)
        {
            this.StoredProcedurePricingSettings = storedProcedurePricingSettings;
        }

        #endregion

        #region Public Methods

        public override PricingServiceResult ProcessPriceCalculation(PricingServiceParameter pricingServiceParameter)
        {
            // The substitute name is written onto the caller's parameter object, so it is still
            // set after the call returns.
            if (pricingServiceParameter.PricingStoredProcedure.IsBlank())
            {
                pricingServiceParameter.PricingStoredProcedure = this.StoredProcedurePricingSettings.ErpPricingStoredProcedure;
            }

            var pricingServiceResult = new PricingServiceResult();
            // The list price is fetched first, and a zero list price triggers the unit-of-measure
            // retry before the regular price is fetched.
            pricingServiceResult = this.CallPricingStoredProcedure(true, pricingServiceParameter, pricingServiceResult);
            if (pricingServiceResult.UnitListPrice == 0.0M)
            {
                pricingServiceResult = this.CheckUnitOfMeasurePricing(true, pricingServiceParameter, pricingServiceResult);
            }

            // This run writes into the same result object. IsOnSale is assigned on every call, so
            // the regular-price run's sale flag is the one kept.
            pricingServiceResult = this.CallPricingStoredProcedure(false, pricingServiceParameter, pricingServiceResult);
            if (pricingServiceResult.UnitRegularPrice == 0.0M)
            {
                pricingServiceResult = this.CheckUnitOfMeasurePricing(false, pricingServiceParameter, pricingServiceResult);
            }

            // Display and extended prices use the Currency entity looked up by code, while VAT
            // prices use the currency from GetCurrency.
            var currency = base.UnitOfWork.GetRepository<Currency>().GetByNaturalKey(new object[]
            {
                pricingServiceParameter.CurrencyCode
            });

            AddDisplayPrices(pricingServiceResult, currency);
            AddExtendedPrices(pricingServiceParameter, pricingServiceResult, currency);
            AddVatPrices(pricingServiceParameter, pricingServiceResult, GetCurrency(pricingServiceParameter.CurrencyCode));
            return pricingServiceResult;
        }

        #endregion

        #region Protected Methods

        protected virtual PricingServiceResult CallPricingStoredProcedure(bool isUnitListPrice, PricingServiceParameter pricingServiceParameter, PricingServiceResult pricingServiceResult)
        {
            using (var sqlConnection = new SqlConnection(ConnectionStringProvider.Current.ConnectionString))
            {
                sqlConnection.Open();

                var sqlCommand = new SqlCommand(pricingServiceParameter.PricingStoredProcedure, sqlConnection)
                {
                    CommandType = CommandType.StoredProcedure
                };

                // Without a BillToId, a null customer id is sent.
                string customerId = null;
                if (pricingServiceParameter.BillToId.HasValue)
                {
                    customerId = pricingServiceParameter.BillToId.Value.ToString();
                }

                sqlCommand.Parameters.Add(new SqlParameter("@CustomerId", customerId));
                sqlCommand.Parameters.Add(new SqlParameter("@ProductId", Product.Id));
                sqlCommand.Parameters.Add(new SqlParameter("@QtyOrdered", pricingServiceParameter.QtyOrdered));
                sqlCommand.Parameters.Add(new SqlParameter("@CurrencyCode", pricingServiceParameter.CurrencyCode));
                sqlCommand.Parameters.Add(new SqlParameter("@Warehouse", pricingServiceParameter.Warehouse));
                sqlCommand.Parameters.Add(new SqlParameter("@UnitOfMeasure", pricingServiceParameter.UnitOfMeasure));
                sqlCommand.Parameters.Add(new SqlParameter("@PricingDate", pricingServiceParameter.PricingDate));
                sqlCommand.Parameters.Add(new SqlParameter("@RegularPrice", isUnitListPrice));
                var priceParameter = new SqlParameter("@Price", SqlDbType.BigInt)
                {
                    Direction = ParameterDirection.Output,
                    SqlDbType = SqlDbType.Decimal,
                    Size = 18,
                    Scale = 5
                };

                sqlCommand.Parameters.Add(priceParameter);
                var isSalePriceParameter = new SqlParameter("@IsSalePrice", false)
                {
                    Direction = ParameterDirection.Output,
                    SqlDbType = SqlDbType.TinyInt
                };

                sqlCommand.Parameters.Add(isSalePriceParameter);
                var breakPrices = new List<ProductPrice>();
                decimal price = 0M;
                bool isSalePrice = false;
                IDataReader dataReader = null;
                try
                {
                    dataReader = sqlCommand.ExecuteReader();
                    // Each row of the first result set is one break. A row is kept only when its
                    // Price parses above zero, and a DBNull BreakQty becomes 0. For example, (10,
                    // 4.50) is kept and (5, 0) is dropped.
                    while (dataReader.Read())
                    {
                        if (!decimal.TryParse(dataReader["BreakQty"].ToString(), out var breakQty))
                        {
                            breakQty = 0M;
                        }

                        if (!decimal.TryParse(dataReader["Price"].ToString(), out var breakPrice))
                        {
                            breakPrice = 0M;
                        }

                        if (breakPrice > 0M)
                        {
                            breakPrices.Add(new ProductPrice
                            {
                                BreakQty = dataReader["BreakQty"] == DBNull.Value ? 0M : Convert.ToDecimal(dataReader["BreakQty"]),
                                Price = Convert.ToDecimal(dataReader["Price"])
                            });
                        }
                    }

                    // The second result set gives the price and sale flag. When it has several
                    // rows the last row wins, and when it has none the price stays 0 and the flag
                    // stays false.
                    dataReader.NextResult();
                    while (dataReader.Read())
                    {
                        if (!decimal.TryParse(dataReader["Price"].ToString(), out price))
                        {
                            price = 0M;
                        }

                        // Only the text "1" marks a sale.
                        isSalePrice = dataReader["IsSalePrice"].ToString().Equals("1");
                    }
                }
                catch (Exception exception)
                {
                    if (dataReader != null)
                    {
                        dataReader.Dispose();
                    }

                    sqlCommand.Dispose();
                    LogHelper.For(this).Error(exception.Message, exception, null, null);
                    throw;
                }
                finally
                {
                    if (dataReader != null)
                    {
                        dataReader.Dispose();
                    }

                    sqlCommand.Dispose();
                }

                if (isUnitListPrice)
                {
                    // The raw price goes through ConfigurePrice together with the configuration
                    // data and the product's fixed-configuration flag. The break prices are stored
                    // without that step.
                    pricingServiceResult.UnitListPrice = ConfigurePrice(price, pricingServiceParameter.ConfigDataSet, Product.IsFixedConfiguration, pricingServiceParameter.CurrencyCode, true);
                    pricingServiceResult.UnitListBreakPrices = breakPrices;
                }
                else
                {
                    pricingServiceResult.UnitRegularPrice = ConfigurePrice(price, pricingServiceParameter.ConfigDataSet, Product.IsFixedConfiguration, pricingServiceParameter.CurrencyCode, true);
                    pricingServiceResult.UnitRegularBreakPrices = breakPrices;
                }

                pricingServiceResult.IsOnSale = isSalePrice;
            }

            return pricingServiceResult;
        }

        /// <summary>
        /// Runs only when the requested unit of measure differs from the product's base unit and
        /// the product has a case-insensitive match for it. Otherwise the result is returned
        /// unchanged.
        /// </summary>
        protected virtual PricingServiceResult CheckUnitOfMeasurePricing(bool isUnitListPrice, PricingServiceParameter pricingServiceParameter, PricingServiceResult pricingServiceResult)
        {
            if (Product.UnitOfMeasure != pricingServiceParameter.UnitOfMeasure)
            {
                decimal qtyOrdered = pricingServiceParameter.QtyOrdered;
                var unitOfMeasure = pricingServiceParameter.UnitOfMeasure;

                var productUnitOfMeasure = Product.ProductUnitOfMeasures.FirstOrDefault((ProductUnitOfMeasure u) => u.UnitOfMeasure.Equals(pricingServiceParameter.UnitOfMeasure, StringComparison.OrdinalIgnoreCase));
                if (productUnitOfMeasure != null)
                {
                    // Temporarily rewrites the shared parameter into base units. For example, 2 of
                    // a unit holding 12 base units becomes 24 in the base unit, and a returned
                    // base price of 1.50 is scaled to 18.00.
                    pricingServiceParameter.QtyOrdered *= productUnitOfMeasure.QtyPerBaseUnitOfMeasure;
                    pricingServiceParameter.UnitOfMeasure = Product.UnitOfMeasure;
                    pricingServiceResult = CallPricingStoredProcedure(isUnitListPrice, pricingServiceParameter, pricingServiceResult);
                    if (isUnitListPrice)
                    {
                        pricingServiceResult.UnitListPrice *= productUnitOfMeasure.QtyPerBaseUnitOfMeasure;
                    }
                    else
                    {
                        pricingServiceResult.UnitRegularPrice *= productUnitOfMeasure.QtyPerBaseUnitOfMeasure;
                    }

                    // Both break lists are emptied, because their quantities and prices are in
                    // base units and do not match the requested unit.
                    pricingServiceResult.UnitRegularBreakPrices?.Clear();
                    pricingServiceResult.UnitListBreakPrices?.Clear();
                    // Restores the caller's quantity and unit of measure so that the next
                    // procedure run and the extended-price step see the original values.
                    pricingServiceParameter.QtyOrdered = qtyOrdered;
                    pricingServiceParameter.UnitOfMeasure = unitOfMeasure;
                }
            }

            return pricingServiceResult;
        }
        #endregion
    }
}
