/*
 * Holds one tax entry on an order: code, description, rate, the amount both as a number and as
 * display text, and a sort order.
 */
namespace Jalnotec.Cart.Services.Dtos
{
    public class CustomerOrderTaxDto
    {
        public string TaxCode { get; set; }

        public string TaxDescription { get; set; }

        public decimal TaxRate { get; set; }

        public decimal TaxAmount { get; set; }

        public string TaxAmountDisplay { get; set; }

        public int SortOrder { get; set; }
    }
}
