/*
 * Input for saving budget amounts. Guid.Empty ids mean no ship-to or user profile, and a null
 * Budgets array leaves the stored amounts unchanged.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Budget.Services.Parameters
{
	public class UpdateBudgetParameter : ParameterBase
	{
		public UpdateBudgetParameter(int fiscalYear)
		{
			this.FiscalYear = fiscalYear;
		}

		public Guid UserProfileId { get; set; }

		public Guid ShipToId { get; set; }

		public int FiscalYear { get; set; }

		public decimal[] Budgets { get; set; }
	}
}
