/*
 * Carries one period's budget review figures: budget, actual and variance for the current and the
 * last fiscal year, each with a formatted string.
 */
using System;

namespace Jalnotec.Budget.Services.Dtos
{
	public class CustomerBudgetReviewDto
	{
		public int Period { get; set; }

		public DateTime StartDate { get; set; }

		public decimal CurrentFiscalYearBudget { get; set; }

		public decimal CurrentFiscalYearActual { get; set; }

		public decimal CurrentFiscalYearVariance { get; set; }

		public decimal LastFiscalYearBudget { get; set; }

		public decimal LastFiscalYearActual { get; set; }

		public decimal LastFiscalYearVariance { get; set; }

		/// <summary>
		/// Each Display string pairs with the decimal of the same name, and nothing here keeps the
		/// two in step.
		/// </summary>
		public string CurrentFiscalYearBudgetDisplay { get; set; }

		public string CurrentFiscalYearActualDisplay { get; set; }

		public string CurrentFiscalYearVarianceDisplay { get; set; }

		public string LastFiscalYearBudgetDisplay { get; set; }

		public string LastFiscalYearActualDisplay { get; set; }

		public string LastFiscalYearVarianceDisplay { get; set; }
	}
}
