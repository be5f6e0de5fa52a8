/*
 * Input for fetching one budget for a required fiscal year. GetBudget copies the optional ship-to
 * and user profile ids into the collection request.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Budget.Services.Parameters
{
	public class GetBudgetParameter : ParameterBase
	{
		public GetBudgetParameter(int fiscalYear)
		{
			this.FiscalYear = fiscalYear;
		}

		public int FiscalYear { get; set; }

		public Guid ShipToId { get; set; }

		public Guid UserProfileId { get; set; }

		public bool GetBudgetActualAmounts { get; set; }
	}
}
