/*
 * Holds a cart's subtotal, grand total, shipping and handling, and total tax as decimals.
 */
namespace Jalnotec.Cart.Services.Dtos
{
    public class CartPriceDto
    {
        public decimal OrderSubTotal { get; set; }

        public decimal OrderGrandTotal { get; set; }

        public decimal ShippingAndHandling { get; set; }

        public decimal TotalTax { get; set; }
    }
}
