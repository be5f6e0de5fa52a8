namespace Jalnotec.Plugins.Pricing.PriceCalculation
{
	using System;

	using Jalnotec.Plugins.Pricing;

	/// <summary>
	/// Customer Level Override (CLO) pricing.
	/// </summary>
	public class CustomerLevelOverride : IPriceCalculation
	{
		public virtual bool AdjustsForUom => false;

		/// <summary>
		/// Verifies if the bracket matches the calculation.
		/// </summary>
		public bool IsMatch(PriceData priceData)
		{
			return priceData.PriceBracket.PriceBasis.Equals("CLO", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Calculates the price of the product based on the price parameters.
		/// </summary>
		public decimal CalculatePrice(PriceData priceData)
		{
			var priceRounding = new PriceRounding(null);
			decimal multiplier = priceData.GetMultiplier();
			// The multiplier is put through PriceRounding with the calculation flags before it is
			// used as a margin.
			multiplier = priceRounding.Round(multiplier, priceData.CalculationFlags);

			// Example: basis 10, multiplier 20, discount 1 gives 12.5 - 10 = 2.5. A multiplier of
			// 100 divides by zero.
			var multiplied = (priceData.TempBasis / (1 - (multiplier / 100)) * priceData.GetDiscount()) - priceData.TempBasis;
			multiplied = Math.Round(multiplied, 5, MidpointRounding.AwayFromZero);

			return Math.Round(priceData.TempBasis, 2, MidpointRounding.AwayFromZero)
				+ Math.Round(multiplied, 2, MidpointRounding.AwayFromZero);
		}
	}
}
