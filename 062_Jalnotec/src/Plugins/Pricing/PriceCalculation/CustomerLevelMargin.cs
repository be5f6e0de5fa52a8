namespace Jalnotec.Plugins.Pricing.PriceCalculation
{
	using System;
	using System.Linq;

	using Jalnotec.Common.Extensions;
	using Jalnotec.Data.Entities;
	using Jalnotec.Plugins.Pricing;

	/// <summary>
	/// Customer Level Margin (CLM) pricing.
	/// </summary>
	public class CustomerLevelMargin : IPriceCalculation
	{
		/// <summary>
		/// The price is already scaled to the ordered unit of measure by GetUomMultiplier.
		/// </summary>
		public virtual bool AdjustsForUom => true;
	
		/// <summary>
		/// Verifies if the bracket matches the calculation.
		/// </summary>
		public bool IsMatch(PriceData priceData)
		{
			return priceData.PriceBracket.PriceBasis.Equals("CLM", StringComparison.OrdinalIgnoreCase) && priceData.PriceBracket.AdjustmentType.Equals("P", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Calculates the price of the product based on the price parameters.
		/// </summary>
		public decimal CalculatePrice(PriceData priceData)
		{
			var amount = priceData.PriceBracket.Amount;

			decimal uomMultiplier = GetUomMultiplier(priceData);

			// This applies the margin to the price of the ordered unit. Example: basis 6, 12 per
			// unit, amount 25 gives 72 / 0.75 = 96. An amount of 100 divides by zero.
			decimal price = priceData.TempBasis * uomMultiplier / (1 - (amount / 100));

			price = Math.Round(price, 2, MidpointRounding.AwayFromZero);

			return price;
		}

		/// <summary>
		/// Returns 1 when the ordered unit is blank, matches the product's own unit, or is not in
		/// the product's unit list.
		/// </summary>
		private static decimal GetUomMultiplier(PriceData priceData)
		{
			// adjust the price by the UOM's quantity
			if (priceData.Product.UnitOfMeasure != priceData.PricingServiceParameter.UnitOfMeasure 
			    && !priceData.PricingServiceParameter.UnitOfMeasure.IsBlank())
			{
				var productUnitOfMeasure = priceData.Product.ProductUnitOfMeasures.FirstOrDefault(u => u.UnitOfMeasure.Equals(priceData.PricingServiceParameter.UnitOfMeasure, StringComparison.OrdinalIgnoreCase));
				if (productUnitOfMeasure != null)
				{
					return productUnitOfMeasure.QtyPerBaseUnitOfMeasure;
				}
			}

			return 1;
		}
	}
}
