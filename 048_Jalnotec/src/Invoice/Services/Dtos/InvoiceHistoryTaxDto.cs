/*
 * Holds one tax entry of an invoice: its code, description, rate and amount, a display string for
 * the amount, and a position for ordering.
 */
namespace Jalnotec.Invoice.Services.Dtos
{
    public class InvoiceHistoryTaxDto
    {
        public string TaxCode { get; set; }

        public string TaxDescription { get; set; }

        public decimal TaxRate { get; set; }

        public decimal TaxAmount { get; set; }

        public string TaxAmountDisplay { get; set; }

        public int SortOrder { get; set; }
    }
}
