/*
 * Gets tax for a customer order from an external system by running the "Quote Request" real-time
 * integration job for the order number. The job's XML result is read as a DataSet. Each returned
 * row sets the order's state tax. When product, unit of measure and price columns are present, a
 * row can also overwrite the net price of a matching order line. Cell values are read through
 * GetRowValueByColumn, which turns any unreadable value into the type's default, and local tax is
 * not set here.
 */
namespace Jalnotec.Plugins.Tax
{
    using System;
    using System.Data;
    using System.Linq;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Integration;
    using Jalnotec.Core.Plugins.Tax;
    using Jalnotec.Data.Entities;

    [DependencyName("Sx")]
    public class TaxCalculatorSx : ITaxCalculator
    {
        private IProductUtilities productUtilities;

        protected readonly IIntegrationJobSchedulingService IntegrationJobSchedulingService;

        public TaxCalculatorSx(IIntegrationJobSchedulingService integrationJobSchedulingService, IProductUtilities productUtilities)
        {
            this.productUtilities = productUtilities;
            this.IntegrationJobSchedulingService = integrationJobSchedulingService;
        }

        public virtual void CalculateTax(OriginAddress originAddress, CustomerOrder customerOrder)
        {
            // Set before the guard, so skipped orders still count as calculated.
            customerOrder.TaxCalculated = true;

            // Orders with no customer, or with the abandoned-cart customer number, skip the
            // integration call.
            if (customerOrder.Customer == null || customerOrder.Customer.CustomerNumber == "ABANDONED CART")
            {
                return;
            }

            DataSet ds = XmlDatasetManager.ConvertXmlToDataset(this.IntegrationJobSchedulingService.RunRealTimeIntegrationJob("Quote Request", null, null, customerOrder.OrderNumber, false).ResultData);
            // A result with no QuoteRequest table or no rows counts as a failed call and throws
            // before any amount is changed.
            if (!ds.Tables.Contains("QuoteRequest") || ds.Tables["QuoteRequest"].Rows.Count == 0)
            {
                throw new Exception("TaxCalculator_Sx.CalculateTax call failed");
            }

            foreach (DataRow row in ds.Tables["QuoteRequest"].Rows)
            {
                DataTable quoteRequestTable = ds.Tables["QuoteRequest"];
                var salesTaxAmount = GetRowValueByColumn<decimal>(row, "SalesTaxAmount");
                // Each row overwrites StateTax, so with several rows the last one wins. Tax is
                // zero for a non-quote order whose lines all require a quote. Because All is true
                // over no lines, a non-quote order with no lines also gets zero.
                customerOrder.StateTax = customerOrder.Type != "Quote" && customerOrder.OrderLines.All(ol => productUtilities.IsQuoteRequired(ol.Product)) ? decimal.Zero : salesTaxAmount;
                bool unitOfMeasureColumnExists = quoteRequestTable.Columns.Contains("UnitOfMeasure");
                bool unitNetPriceColumnExists = quoteRequestTable.Columns.Contains("UnitNetPrice");
                bool productNumberColumnExists = quoteRequestTable.Columns.Contains("ProductNumber");
                if (unitOfMeasureColumnExists && unitNetPriceColumnExists && productNumberColumnExists)
                {
                    var quoteUoM = GetRowValueByColumn<string>(row, "UnitOfMeasure");
                    var quotePricePerUoM = GetRowValueByColumn<decimal>(row, "UnitNetPrice");
                    var quoteProductNumber = GetRowValueByColumn<string>(row, "ProductNumber");
                    // A price that is zero or unreadable (read as 0), or a blank product number,
                    // skips the price update.
                    if (quotePricePerUoM > 0 && !quoteProductNumber.IsBlank())
                    {
                        // Only the first line matching both ERP number and unit of measure is
                        // repriced.
                        OrderLine lineToUpdate = customerOrder.OrderLines.FirstOrDefault(x => x.Product.ErpNumber == quoteProductNumber && x.Product.UnitOfMeasure == quoteUoM);
                        if (lineToUpdate != null)
                        {
                            lineToUpdate.UnitNetPrice = quotePricePerUoM;
                        }
                    }
                }
            }
        }

        public T GetRowValueByColumn<T>(DataRow row, string columnName)
        {
            try
            {
                // Reads the cell as text and converts it with the type's converter. A missing
                // column or bad format lands in the catch and returns the default, so "abc" read
                // as decimal gives 0.
                return (T)System.ComponentModel.TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(row[columnName].ToString());
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        /// <summary>
        /// No work is done after tax here.
        /// </summary>
        public void PostTax(OriginAddress originAddress, CustomerOrder customerOrder)
        {
        }
    }
}
