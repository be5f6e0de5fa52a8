/*
 * Holds one price break's quantity and price plus display text. BreakQtyDisplay returns an empty
 * string unless a subclass overrides it.
 */
namespace Jalnotec.Core.Interfaces.Plugins.Pricing
{
    public class ProductPrice
    {
        public virtual decimal BreakQty { get; set; }

        public virtual string BreakQtyDisplay
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual decimal Price { get; set; }

        public virtual string PriceDisplay { get; set; }
    }
}
