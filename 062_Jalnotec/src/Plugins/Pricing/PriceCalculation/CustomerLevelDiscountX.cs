namespace Jalnotec.Plugins.Pricing.PriceCalculation
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Jalnotec.Plugins.Pricing;

	/// <summary>
	/// Customer Level Discount (CLDB, CLDL, CLDC) pricing.
	/// </summary>
	public class CustomerLevelDiscountX : IPriceCalculation
	{
		public virtual bool AdjustsForUom => false;

		/// <summary>
		/// Verifies if the bracket matches the calculation.
		/// </summary>
		public bool IsMatch(PriceData priceData)
		{
			// Contains is a substring test, so "CLDB", "CLDL" or "CLDC" anywhere in the basis
			// matches.
			return new List<string> { "CLDB", "CLDL", "CLDC" }.Any(pb => priceData.PriceBracket.PriceBasis.Contains(pb));
		}

		/// <summary>
		/// Calculates the price of the product based on the price parameters.
		/// </summary>
		public decimal CalculatePrice(PriceData priceData)
		{
			var multiplier = priceData.GetMultiplier();
			// A zero multiplier is treated as 100, meaning only the AltAmount discount applies.
			if (multiplier == 0)
			{
				multiplier = 100;
			}

			// Example: basis 10, multiplier 100, AltAmount 10 gives 9 - 10 = -1. With qty 4 the
			// result is (40.00 - 4.00) / 4 = 9.
			var multiplied = (priceData.TempBasis * multiplier / 100 * (1 - (priceData.PriceBracket.AltAmount / 100))) - priceData.TempBasis;
			multiplied = Math.Round(multiplied, 5, MidpointRounding.AwayFromZero);

			return ((Math.Round(priceData.TempBasis * priceData.PricingServiceParameter.QtyOrdered, 2, MidpointRounding.AwayFromZero)
					+ Math.Round(multiplied * priceData.PricingServiceParameter.QtyOrdered, 2, MidpointRounding.AwayFromZero))
					/ priceData.PricingServiceParameter.QtyOrdered);
		}
	}
}
