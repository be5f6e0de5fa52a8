namespace Jalnotec.Plugins.Pricing.PriceCalculation
{
	using System;

	using Jalnotec.Plugins.Pricing;

	/// <summary>
	/// Customer Level Discount (CLD) pricing.
	/// </summary>
	public class CustomerLevelDiscount : IPriceCalculation
	{
		public virtual bool AdjustsForUom => false;

		/// <summary>
		/// Verifies if the bracket matches the calculation.
		/// </summary>
		public virtual bool IsMatch(PriceData priceData)
		{
			return priceData.PriceBracket.PriceBasis.Equals("CLD", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Calculates the price of the product based on the price parameters.
		/// </summary>
		public virtual decimal CalculatePrice(PriceData priceData)
		{
			var priceRounding = new PriceRounding(null);

			var multiplier = priceData.GetMultiplier();
			// A zero multiplier becomes 1 before rounding.
			if (multiplier == 0)
			{
				multiplier = 1;
			}

			multiplier = priceRounding.Round(multiplier, priceData.CalculationFlags);

			// AltAmount is a percent off the multiplier. Example: multiplier 20 and AltAmount 10
			// give 18 - 20 = -2. With qty 2 the result is (40.00 - 4.00) / 2 = 18.
			var multipled = multiplier * (1 - (priceData.PriceBracket.AltAmount / 100)) - multiplier;
			multipled = Math.Round(multipled, 5, MidpointRounding.AwayFromZero);

			return ((Math.Round(multiplier * priceData.PricingServiceParameter.QtyOrdered, 2, MidpointRounding.AwayFromZero)
					 + Math.Round(multipled * priceData.PricingServiceParameter.QtyOrdered, 2, MidpointRounding.AwayFromZero))
					/ priceData.PricingServiceParameter.QtyOrdered);
		}
	}
}
