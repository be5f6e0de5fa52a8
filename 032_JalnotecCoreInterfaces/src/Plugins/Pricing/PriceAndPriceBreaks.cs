/*
 * Holds a calculated price with its currency code, a list of price breaks, sale and regular-price
 * flags, and a currency rate. Outside code can only read Price and CurrencyCode.
 */
namespace Jalnotec.Core.Interfaces.Plugins.Pricing
{
    using System.Collections.Generic;

    public class PriceAndPriceBreaks
    {
        private decimal price;

        private string currencyCode;

        public List<ProductPrice> PriceBreaks { get; set; }

        public bool IsSalePrice { get; set; }

        public bool IsUnitRegularPrice { get; set; }

        public decimal CurrencyRate { get; set; }

        public decimal Price
        {
            get
            {
                return this.price;
            }
        }

        public string CurrencyCode
        {
            get
            {
                return this.currencyCode;
            }
        }

        /// <summary>
        /// Sets both values together, so the price is never left paired with another currency;
        /// subclasses may override this.
        /// </summary>
        public virtual void SetPrice(decimal price, string currencyCode)
        {
            this.price = price;
            this.currencyCode = currencyCode;
        }
    }
}
