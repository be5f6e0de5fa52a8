/*
 * Resolves the identifiers and currency a pricing refresh needs from lookup tables in a DataSet,
 * and builds the empty price-matrix table that refresh output is written into. Subclasses supply
 * Execute and call the protected helpers with a DataSet that must already contain the lookup
 * tables. Lookups use DataRowCollection.Find, so each lookup table needs a primary key whose
 * column order matches the keys passed. A key with no matching row yields an empty string for ids
 * and "USD" for currency, not an exception.
 */
using System;
using System.Data;
using System.Globalization;
using Jalnotec.WIS.Broker.Interfaces;
using Jalnotec.WIS.Broker.WebIntegrationService;

namespace Jalnotec.WIS.Broker.Plugins
{
    /// <summary>
    /// Base class for pricing refresh integration processors.
    /// </summary>
    public abstract class IntegrationProcessorPricingRefreshBase : IIntegrationProcessor
    {
        /// <summary>
        /// Processes the provided job definition step.
        /// </summary>
        /// <param name="siteConnection">A <see cref="SiteConnection" /> describing the data store that the job is for.</param>
        /// <param name="integrationJob">A <see cref="IntegrationJob" /> describing the integration job to be processed.</param>
        /// <param name="jobStep">A <see cref="JobDefinitionStep" /> describing the corresponding <see cref="JobDefinitionStep" /> that the <paramref name="integrationJob" /> is a processing instance of.</param>
        /// <returns>A <see cref="DataSet" /> produced by the processor.</returns>
        public abstract DataSet Execute(
            SiteConnection siteConnection,
            IntegrationJob integrationJob,
            JobDefinitionStep jobStep);

        /// <summary>
        /// Looks up a product by its single-column key and returns its id column as text. The
        /// caller must check for an empty result, since an unknown product returns an empty string
        /// and is not reported as an error.
        /// </summary>
        protected virtual string GetProductId(string prod, DataSet dataSet)
        {
            // Checks for the table first so that a missing table raises a clear ArgumentException
            // rather than a null reference on the indexer below.
            if(!dataSet.Tables.Contains(Constants.Data.ProductLookupTable))
            {
                throw new ArgumentException(Constants.Messages.GetProductIdRequiresProductLookupTableExceptionMessage);
            }
            // Find matches against the table's primary key, so ProductLookupTable must have a
            // one-column primary key holding product codes.
            var rp = dataSet.Tables[Constants.Data.ProductLookupTable].Rows.Find(new object[] { prod });
            // A missing row gives null, so the null-conditional operators fall through to an empty
            // string. A found row with a DBNull id also gives an empty string, because DBNull
            // converts to an empty string.
            return rp?[Constants.Data.ProductIdColumn].ToString() ?? string.Empty;
        }

        /// <summary>
        /// Customers are keyed by the pair of customer number and ship-to, so the same customer
        /// number with two ship-to values can map to two different ids.
        /// </summary>
        protected virtual string GetCustomerId(string custno, string shipto, DataSet dataSet)
        {
            if (!dataSet.Tables.Contains(Constants.Data.CustomerLookupTable))
            {
                throw new ArgumentException(Constants.Messages.GetCustomerIdRequiresCustomerLookupTableExceptionMessage);
            }
            // The key array order must match the primary key column order of CustomerLookupTable:
            // customer number first, then ship-to.
            var rc = dataSet.Tables[Constants.Data.CustomerLookupTable].Rows.Find(new object[] { custno, shipto });
            return rc?[Constants.Data.CustomerIdColumn].ToString() ?? string.Empty;
        }

        /// <summary>
        /// Reads the same customer row as GetCustomerId but returns its currency, so both helpers
        /// stay consistent as long as they share the table and key.
        /// </summary>
        protected virtual string GetCurrencyCode(string custno, string shipto, DataSet dataSet)
        {
            if (!dataSet.Tables.Contains(Constants.Data.CustomerLookupTable))
            {
                throw new ArgumentException(Constants.Messages.GetCurrencyCodeRequiresCustomerLookupTableExceptionMessage);
            }
            // For example, custno "100" with shipto "A" finds the row keyed ("100", "A"). If no
            // such row exists, rc is null and the method falls through to "USD".
            var rc = dataSet.Tables[Constants.Data.CustomerLookupTable].Rows.Find(new object[] { custno, shipto });
            if(rc != null)
            {
                // A DBNull or blank currency value converts to an empty string. The check treats
                // that the same as a missing row rather than returning an empty code.
                if(!string.IsNullOrEmpty(rc[Constants.Data.CurrencyCodeColumn].ToString()))
                {
                    return rc[Constants.Data.CurrencyCodeColumn].ToString();
                }
                return "USD";
            }
            return "USD";
        }

        /// <summary>
        /// Builds a structure which represents a price matrix record.
        /// </summary>
        protected virtual DataTable BuildPriceMatrixDataTable(int sequence)
        {
            // The table name puts the sequence before the fixed suffix, so sequence 3 gives
            // "3PriceMatrix", and each call with a distinct sequence gets a distinct name. Columns
            // added by name alone are string-typed. Only the activate and deactivate columns are
            // DateTime, so the numeric break quantities and amounts are stored as text. The basis,
            // adjustment type, break quantity, amount and alternate amount columns each come in
            // eleven numbered slots, one per price tier.
            return new DataTable(string.Format(CultureInfo.InvariantCulture, "{0}{1}", sequence, "PriceMatrix"))
            {
                Columns =
                    {
                        Constants.Data.RecordTypeColumn,
                        Constants.Data.CurrencyCodeColumn,
                        Constants.Data.WarehouseColumn,
                        Constants.Data.UnitOfMeasureColumn,
                        Constants.Data.CustomerKeyPartColumn,
                        Constants.Data.ProductKeyPartColumn,
                        { Constants.Data.ActivateOnColumn, typeof(DateTime) },
                        { Constants.Data.DeactivateOnColumn, typeof(DateTime) },
                        Constants.Data.CalculationFlagsColumn,
                        Constants.Data.PriceBasis01Column,
                        Constants.Data.PriceBasis02Column,
                        Constants.Data.PriceBasis03Column,
                        Constants.Data.PriceBasis04Column,
                        Constants.Data.PriceBasis05Column,
                        Constants.Data.PriceBasis06Column,
                        Constants.Data.PriceBasis07Column,
                        Constants.Data.PriceBasis08Column,
                        Constants.Data.PriceBasis09Column,
                        Constants.Data.PriceBasis10Column,
                        Constants.Data.PriceBasis11Column,
                        Constants.Data.AdjustmentType01Column,
                        Constants.Data.AdjustmentType02Column,
                        Constants.Data.AdjustmentType03Column,
                        Constants.Data.AdjustmentType04Column,
                        Constants.Data.AdjustmentType05Column,
                        Constants.Data.AdjustmentType06Column,
                        Constants.Data.AdjustmentType07Column,
                        Constants.Data.AdjustmentType08Column,
                        Constants.Data.AdjustmentType09Column,
                        Constants.Data.AdjustmentType10Column,
                        Constants.Data.AdjustmentType11Column,
                        Constants.Data.BreakQty01Column,
                        Constants.Data.BreakQty02Column,
                        Constants.Data.BreakQty03Column,
                        Constants.Data.BreakQty04Column,
                        Constants.Data.BreakQty05Column,
                        Constants.Data.BreakQty06Column,
                        Constants.Data.BreakQty07Column,
                        Constants.Data.BreakQty08Column,
                        Constants.Data.BreakQty09Column,
                        Constants.Data.BreakQty10Column,
                        Constants.Data.BreakQty11Column,
                        Constants.Data.Amount01Column,
                        Constants.Data.Amount02Column,
                        Constants.Data.Amount03Column,
                        Constants.Data.Amount04Column,
                        Constants.Data.Amount05Column,
                        Constants.Data.Amount06Column,
                        Constants.Data.Amount07Column,
                        Constants.Data.Amount08Column,
                        Constants.Data.Amount09Column,
                        Constants.Data.Amount10Column,
                        Constants.Data.Amount11Column,
                        Constants.Data.AltAmount01Column,
                        Constants.Data.AltAmount02Column,
                        Constants.Data.AltAmount03Column,
                        Constants.Data.AltAmount04Column,
                        Constants.Data.AltAmount05Column,
                        Constants.Data.AltAmount06Column,
                        Constants.Data.AltAmount07Column,
                        Constants.Data.AltAmount08Column,
                        Constants.Data.AltAmount09Column,
                        Constants.Data.AltAmount10Column,
                        Constants.Data.AltAmount11Column,
                    }
            };
        }
    }
}
