/*
 * Prices a product whose basis contains CLB, CLL or CLC with a percentage adjustment. The
 * multiplier percentage and discount are applied to TempBasis, and the line total is then averaged
 * over the quantity ordered.
 */
namespace Jalnotec.Plugins.Pricing.PriceCalculation
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Serialization;

	using Jalnotec.Common.Extensions;
	using Jalnotec.Data.Entities;
	using Jalnotec.Plugins.Pricing;

	/// <summary>
	/// Customer Level pricing.
	/// </summary>
	public class CustomerLevel : IPriceCalculation
	{
		public virtual bool AdjustsForUom => false;

		/// <summary>
		/// Verifies if the bracket matches the calculation.
		/// </summary>
		public virtual bool IsMatch(PriceData priceData)
		{
			return new List<string> { "CLB", "CLL", "CLC" }.Any(pb => priceData.PriceBracket.PriceBasis.Contains(pb)) && priceData.PriceBracket.AdjustmentType.Equals("P", StringComparison.OrdinalIgnoreCase);
		}


		/// <summary>
		/// Calculates the price of the product based on the price parameters.
		/// </summary>
		public virtual decimal CalculatePrice(PriceData priceData)
		{
			var multiplier = priceData.GetMultiplier();
			if (multiplier == 0)
			{
				// A zero multiplier is treated as 100 percent, leaving the basis unchanged before
				// the discount.
				multiplier = 100;
			}

			var multipled = priceData.TempBasis * (multiplier / 100) * priceData.GetDiscount() - priceData.TempBasis;
			multipled = Math.Round(multipled, 5, MidpointRounding.AwayFromZero);

			// Example: TempBasis 10, multiplier 90, discount 1 and qty 3 give an adjustment of -1.
			// The line total is 30 + (-3) = 27, and 27 / 3 = 9.
			return ((Math.Round(priceData.TempBasis * priceData.PricingServiceParameter.QtyOrdered, 2, MidpointRounding.AwayFromZero)
					+ Math.Round(multipled * priceData.PricingServiceParameter.QtyOrdered, 2, MidpointRounding.AwayFromZero))
				/ priceData.PricingServiceParameter.QtyOrdered);
		}
	}
}
