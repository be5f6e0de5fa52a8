/*
 * Carries the inputs of one price calculation (parameter, product, bill-to and ship-to customers,
 * matrix brackets) and turns the customer's level properties into values picked from those
 * brackets. The level getters read the ship-to customer, or the bill-to customer when there is no
 * ship-to. GetMultiplier and GetDiscount call the level getters, so the customer and parameter
 * must be set before either is used. GetDiscount returns a factor to multiply by, not a
 * percentage.
 */
namespace Jalnotec.Plugins.Pricing
{
    using System.Collections.Generic;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Pricing;
    using Jalnotec.Data.Entities;

    public class PriceData
    {
        public PriceData(IUnitOfWork unitOfWork)
        {
            this.UnitOfWork = unitOfWork;
        }

        #region Variable Section

        protected IUnitOfWork UnitOfWork
        {
            get;
            set;
        }

        #endregion

        #region Object Properties

        public PricingServiceParameter PricingServiceParameter
        {
            get;
            set;
        }

        public Product Product
        {
            get;
            set;
        }

        public Customer BillTo
        {
            get;
            set;
        }

        public Customer ShipTo
        {
            get;
            set;
        }

        public List<PriceBracket> MatrixBrackets
        {
            get;
            set;
        }

        public PriceBracket PriceBracket
        {
            get;
            set;
        }

        public decimal BasePrice { get; set; }

        public decimal TempBasis { get; set; }

        public string CalculationFlags { get; set; }

        #endregion

        #region Virtual Methods

        public virtual int GetCustomerDiscountLevel()
        {
            var discountLevelId = 0;

            // Ship-to takes precedence; the bill-to is only consulted when ShipTo is null.
            var customer = ShipTo ?? BillTo;

            // When the parameter or customer is missing, the parse is never attempted and the
            // level stays 0.
            if (PricingServiceParameter != null && customer != null && !int.TryParse(customer.GetProperty("ERP_LineDscLevel", string.Empty), out discountLevelId))
            {
                discountLevelId = 0;
            }

            return discountLevelId;
        }

        public virtual int GetCustomerPriceLevel()
        {
            // Defaults to level 1 when there is no parameter or customer.
            var priceLevel = 1;

            var customer = ShipTo ?? BillTo;

            if (PricingServiceParameter != null && customer != null
                && !int.TryParse(customer.GetProperty("ERP_PriceLevel", string.Empty), out priceLevel))
            {
                // A failed TryParse writes 0 into priceLevel, so this resets it to the default of
                // 1.
                priceLevel = 1;
            }

            return priceLevel;
        }

        /// <summary>
        /// Returns the last non-zero Amount among the first priceLevel brackets, or zero when there
        /// are no brackets. For example, with Amounts [0.9, 0, 0.8] and level 2, index 0 gives 0.9
        /// and index 1 is skipped as zero. Index 2 then breaks the loop, so the result is 0.9.
        /// </summary>
        public virtual decimal GetMultiplier()
        {
            var multiplier = decimal.Zero;

            if (this.MatrixBrackets == null)
            {
                return multiplier;
            }

            var priceLevel = this.GetCustomerPriceLevel();
            for (var i = 0; i <= this.MatrixBrackets.Count - 1; i++)
            {
                // Stops once the bracket position passes the customer's level. A level of 0 or
                // less breaks at once and yields zero.
                if (i + 1 > priceLevel)
                {
                    break;
                }

                if (this.MatrixBrackets[i].Amount != decimal.Zero)                
                {
                    multiplier = this.MatrixBrackets[i].Amount;
                }
            }

            return multiplier;
        }

        /// <summary>
        /// Uses the discount level as a 1-based bracket index and reads its AltAmount as a
        /// percentage. For example, level 2 with AltAmount 15 returns 1 - 0.15 = 0.85. A level
        /// beyond the bracket count leaves the discount at 0 and returns 1. The percentage is
        /// capped at 100, giving a factor of 0.
        /// </summary>
        public virtual decimal GetDiscount()
        {
            var discount = decimal.Zero;
            var discountLevelId = this.GetCustomerDiscountLevel();
            if (discountLevelId <= 0 || this.MatrixBrackets == null)
            {
                return decimal.One;
            }

            if (this.MatrixBrackets.Count >= discountLevelId)
            {
                discount = this.MatrixBrackets[discountLevelId - 1].AltAmount;
            }

            if (discount > 100)
            {
                discount = 100;
            }

            return decimal.One - (discount / 100);
        }

        #endregion
    }
}
