/*
 * Carries one invoice line to the API as flat settable properties. Most money figures come twice:
 * as a decimal to calculate with and as a string of the same name ending in Display for showing.
 * QtyInvoiced, DiscountPercent and TaxAmount have no display string.
 */
namespace Jalnotec.Invoice.WebApi.V1.ApiModels
{
    using System;
    using Jalnotec.Core.WebApi;

    /// <summary>
    /// One invoice line: the history line's values over its product's, with the money formatted in
    /// the invoice's currency.
    /// </summary>
    public class InvoiceLineModel : BaseModel
    {
        /// <summary>
        /// The line id is a string, not a Guid, unlike ProductId below.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Nullable, so a line can be carried with no product id.
        /// </summary>
        public Guid? ProductId { get; set; }

        public string ProductName { get; set; }

        public string ProductErpNumber { get; set; }

        public string CustomerProductNumber { get; set; }

        public string ProductUri { get; set; }

        public string MediumImagePath { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// A decimal rather than an integer, so a line number such as 1.5 can be carried as it is.
        /// </summary>
        public decimal LineNumber { get; set; }

        public string LineType { get; set; }

        public string ErpOrderNumber { get; set; }

        public string ShipmentNumber { get; set; }

        public string Warehouse { get; set; }

        public string Notes { get; set; }

        public string UnitOfMeasure { get; set; }

        public decimal QtyInvoiced { get; set; }

        public decimal UnitPrice { get; set; }

        public string UnitPriceDisplay { get; set; }

        public decimal DiscountPercent { get; set; }

        public decimal DiscountAmount { get; set; }

        public string DiscountAmountDisplay { get; set; }

        public decimal LineTotal { get; set; }

        public string LineTotalDisplay { get; set; }

        public decimal TaxAmount { get; set; }

        public decimal NetPriceWithVat { get; set; }

        public string NetPriceWithVatDisplay { get; set; }

        public decimal UnitPriceWithVat { get; set; }

        public string UnitPriceWithVatDisplay { get; set; }
    }
}
