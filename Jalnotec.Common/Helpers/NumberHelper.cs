namespace Jalnotec.Common.Helpers
{
	using System;

	/// <summary>
	/// Money arithmetic. Amounts are kept to two places, a half cent rounding away from zero
	/// (10.005 gives 10.01). Percents are fractions: 0.15 is 15%.
	/// </summary>
	public static class NumberHelper
	{
		public static decimal RoundCurrency(decimal amount)
		{
			return Math.Round(amount, 2, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// The amount a percent takes off, rounded as money: 15% of 19.99 is 3.00.
		/// </summary>
		public static decimal GetDiscount(decimal amount, decimal percent)
		{
			return RoundCurrency(amount * percent);
		}

		/// <summary>
		/// What is left of the amount after the percent is taken off: 19.99 less 15% is 16.99.
		/// </summary>
		public static decimal ApplyDiscount(decimal amount, decimal percent)
		{
			return amount - GetDiscount(amount, percent);
		}
	}
}
