/*
 * Carries one invoice to the API as flat properties: header data, bill-to and ship-to address
 * fields, totals as decimals each with a Display string twin, and the lines and taxes as
 * collections. Both collections start as empty lists, so an invoice with no lines serializes them
 * as empty arrays rather than null, and callers can add to them straight away without creating the
 * list first.
 */
namespace Jalnotec.Invoice.WebApi.V1.ApiModels
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Invoice.Services.Dtos;

    /// <summary>
    /// One invoice from the invoice history as the API shows it, with its lines and taxes and the
    /// money formatted in the invoice's currency.
    /// </summary>
    public class InvoiceModel : BaseModel
    {
        public string Id { get; set; }

        public string InvoiceNumber { get; set; }

        /// <summary>
        /// InvoiceController formats this and DueDate with ToShortDateString into
        /// InvoiceDateDisplay and DueDateDisplay for the PDF template, so changing the type affects
        /// that code too.
        /// </summary>
        public DateTime InvoiceDate { get; set; }

        public DateTime DueDate { get; set; }

        public bool IsOpen { get; set; }

        public string InvoiceType { get; set; }

        public string Status { get; set; }

        public string CustomerNumber { get; set; }

        public string CustomerSequence { get; set; }

        public string CustomerPO { get; set; }

        public string CurrencyCode { get; set; }

        public string Terms { get; set; }

        public string ShipCode { get; set; }

        public string ShipViaDescription { get; set; }

        public string Salesperson { get; set; }

        /// <summary>
        /// Company name, address lines and country use the short BT and ST prefixes, while city,
        /// state and postal code use spelled-out BillTo and ShipTo names, so one address does not
        /// share a single naming pattern.
        /// </summary>
        public string BTCompanyName { get; set; }

        public string BTAddress1 { get; set; }

        public string BTAddress2 { get; set; }

        public string BillToCity { get; set; }

        public string BillToState { get; set; }

        public string BillToPostalCode { get; set; }

        public string BTCountry { get; set; }

        public string STCompanyName { get; set; }

        public string STAddress1 { get; set; }

        public string STAddress2 { get; set; }

        public string ShipToCity { get; set; }

        public string ShipToState { get; set; }

        public string ShipToPostalCode { get; set; }

        public string STCountry { get; set; }

        public string Notes { get; set; }

        public string CustomerVatNumber { get; set; }

        public decimal ProductTotal { get; set; }

        public string ProductTotalDisplay { get; set; }

        public decimal DiscountAmount { get; set; }

        public string DiscountAmountDisplay { get; set; }

        public decimal ShippingAndHandling { get; set; }

        public string ShippingAndHandlingDisplay { get; set; }

        public decimal OtherCharges { get; set; }

        public string OtherChargesDisplay { get; set; }

        public decimal TaxAmount { get; set; }

        public string TaxAmountDisplay { get; set; }

        public decimal InvoiceTotal { get; set; }

        public string InvoiceTotalDisplay { get; set; }

        public decimal CurrentBalance { get; set; }

        public string CurrentBalanceDisplay { get; set; }

        public ICollection<InvoiceLineModel> InvoiceLines { get; set; } = new List<InvoiceLineModel>();

        /// <summary>
        /// Tax lines go out as the service's own InvoiceHistoryTaxDto rather than an API model, so
        /// that DTO's public shape is part of this response.
        /// </summary>
        public ICollection<InvoiceHistoryTaxDto> InvoiceHistoryTaxes { get; set; } = new List<InvoiceHistoryTaxDto>();
    }
}
