namespace Jalnotec.Plugins.Pricing.PriceCalculation
{
	using System;

	using Jalnotec.Plugins.Pricing;

	/// <summary>
	/// Customer Level Discount Margin (CLDM) pricing.
	/// </summary>
	public class CustomerLevelDiscountMargin : IPriceCalculation
	{
		public virtual bool AdjustsForUom => false;

		/// <summary>
		/// Verifies if the bracket matches the calculation.
		/// </summary>
		public bool IsMatch(PriceData priceData)
		{
			return priceData.PriceBracket.PriceBasis.Equals("CLDM");
		}

		/// <summary>
		/// Calculates the price of the product based on the price parameters.
		/// </summary>
		public decimal CalculatePrice(PriceData priceData)
		{
			// This divides the basis by one minus the discounted margin. Example: basis 10,
			// multiplier 50, AltAmount 20 gives a divisor of 0.6, so 16.66667 - 10 = 6.66667.
			var multiplied = priceData.TempBasis / (1 - ((priceData.GetMultiplier() / 100) * (1 - (priceData.PriceBracket.AltAmount / 100)))) - priceData.TempBasis;
			multiplied = Math.Round(multiplied, 5, MidpointRounding.AwayFromZero);

			return ((Math.Round(priceData.TempBasis * priceData.PricingServiceParameter.QtyOrdered, 2, MidpointRounding.AwayFromZero) + Math.Round(multiplied * priceData.PricingServiceParameter.QtyOrdered, 2, MidpointRounding.AwayFromZero))
					/ priceData.PricingServiceParameter.QtyOrdered);
		}
	}
}
