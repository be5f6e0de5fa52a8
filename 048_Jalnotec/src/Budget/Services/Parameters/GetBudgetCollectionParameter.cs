/*
 * Input for listing budgets. A null FiscalYear means all years, and the ship-to and user profile
 * ids are resolved by ValidateContext.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Budget.Services.Parameters
{
	public class GetBudgetCollectionParameter : ParameterBase
	{
		public Guid ShipToId { get; set; }

		public Guid UserProfileId { get; set; }

		public int? FiscalYear { get; set; }

		public bool GetBudgetActualAmounts { get; set; }
	}
}
