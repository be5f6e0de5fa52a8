/*
 * Holds the inputs of one pricing run: the parameter, product, bill-to and ship-to customers,
 * matrix brackets and base price. From the customer record and the bracket list it derives a price
 * level, a discount level, a bracket multiplier and a discount factor. The ship-to customer takes
 * precedence over the bill-to customer, and the parameter must be set before any customer property
 * is read.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.Pricing
{
    public sealed class PriceData
    {
        public PricingServiceParameter PricingServiceParameter { get; set; }
        public Product Product { get; set; }   
        public Customer BillTo { get; set; }
        public Customer ShipTo { get; set; }
        public List<PriceBracket> MatrixBrackets { get; set; }
        public PriceBracket PriceBracket { get; set; }
        public decimal BasePrice { get; set; }
        public decimal TempBasis { get; set; }
        public string CalculationFlags { get; set; }

        /// <summary>
        /// Returns 0 when there is no parameter, no customer, or the property does not parse as an
        /// integer.
        /// </summary>
        public int GetCustomerDiscountLevel()
        {
            int result = 0;
            Customer customer = this.ShipTo ?? this.BillTo;
            if (this.PricingServiceParameter != null && customer != null
                && !int.TryParse(customer.GetProperty("ERP_LineDscLevel"), out result))
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Defaults to 1 rather than 0. A failed parse resets the level to 1, because TryParse
        /// leaves 0 behind.
        /// </summary>
        public int GetCustomerPriceLevel()
        {
            int result = 1;
            Customer customer = this.ShipTo ?? this.BillTo;
            if (this.PricingServiceParameter != null && customer != null
                && !int.TryParse(customer.GetProperty("ERP_PriceLevel"), out result))
            {
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// Scans brackets 1 through the price level and keeps the last non-zero Amount. For
        /// example, level 3 with amounts [5, 0, 0, 7] returns 5. A level of 0 or less breaks out at
        /// once and returns 0.
        /// </summary>
        public decimal GetMultiplier()
        {
            var margin = 0m;
            if (this.MatrixBrackets == null) { return margin; }
            var level = this.GetCustomerPriceLevel();

            for (var i = 0; i <= this.MatrixBrackets.Count - 1; i++)
            {
                if (i + 1 > level)
                    break;

                if (this.MatrixBrackets[i].Amount != decimal.Zero)
                {
                    margin = this.MatrixBrackets[i].Amount;
                }
            }

            return margin;
        }

        /// <summary>
        /// Returns a multiplier rather than a percentage. If the bracket at the discount level has
        /// an AltAmount of 15, the result is 1 - 15/100 = 0.85. A level past the list end leaves
        /// the result at 0, giving 1.
        /// </summary>
        public decimal GetDiscount()
        {
            decimal result = 0;
            var level = this.GetCustomerDiscountLevel();

            if (level <= 0 || this.MatrixBrackets is null)
                return 1;

            if (this.MatrixBrackets.Count >= level)
            {
                result = this.MatrixBrackets[level - 1].AltAmount;
            }

            // Capping at 100 keeps the factor from dropping below 0.
            if (result > 100)
            {
                result = 100;
            }

            return 1 - result / 100;
        }
    }
}
