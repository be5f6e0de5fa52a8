/*
 * Carries the inputs for one price calculation: bill-to and ship-to ids, product, quantity,
 * currency, warehouse, unit of measure, date, a stored procedure name, a configuration DataSet, an
 * order line and free-form string parameters. Callers either start from a product id or copy an
 * existing instance and then change fields.
 */
namespace Jalnotec.Core.Interfaces.Plugins.Pricing
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class PricingServiceParameter
    {
        /// <summary>
        /// Sets the quantity to 1 and starts an empty parameter dictionary. The other values stay
        /// null or default, so PricingDate is DateTimeOffset.MinValue until it is set.
        /// </summary>
        public PricingServiceParameter(Guid productId)
        {
            this.ProductId = productId;
            this.QtyOrdered = 1m;
            this.AdditionalParameters = new Dictionary<string, string>();
        }

        /// <summary>
        /// ConfigDataSet is shared by reference. AdditionalParameters gets a new dictionary, so
        /// adding keys to the copy leaves the source unchanged.
        /// </summary>
        public PricingServiceParameter(PricingServiceParameter pricingServiceParameter)
        {
            this.BillToId = pricingServiceParameter.BillToId;
            this.ShipToId = pricingServiceParameter.ShipToId;
            this.ProductId = pricingServiceParameter.ProductId;
            this.QtyOrdered = pricingServiceParameter.QtyOrdered;
            this.CurrencyCode = pricingServiceParameter.CurrencyCode;
            this.CurrencyRateId = pricingServiceParameter.CurrencyRateId;
            this.Warehouse = pricingServiceParameter.Warehouse;
            this.UnitOfMeasure = pricingServiceParameter.UnitOfMeasure;
            this.PricingDate = pricingServiceParameter.PricingDate;
            this.PricingStoredProcedure = pricingServiceParameter.PricingStoredProcedure;
            this.ConfigDataSet = pricingServiceParameter.ConfigDataSet;
            this.OrderLineId = pricingServiceParameter.OrderLineId;
            this.AdditionalParameters = new Dictionary<string, string>(pricingServiceParameter.AdditionalParameters);
        }

        public Guid? BillToId { get; set; }

        public Guid? ShipToId { get; set; }

        public Guid ProductId { get; set; }

        public decimal QtyOrdered { get; set; }

        public string CurrencyCode { get; set; }

        public Guid? CurrencyRateId { get; set; }

        public string Warehouse { get; set; }

        public string UnitOfMeasure { get; set; }

        public DateTimeOffset PricingDate { get; set; }

        public string PricingStoredProcedure { get; set; }

        public DataSet ConfigDataSet { get; set; }

        public Guid? OrderLineId { get; set; }

        public Dictionary<string, string> AdditionalParameters { get; set; }
    }
}
