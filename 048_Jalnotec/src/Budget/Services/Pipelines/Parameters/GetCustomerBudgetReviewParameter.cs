/*
 * Pipeline input for the customer budget review of one fiscal year for a bill-to. It can be
 * narrowed to a ship-to or user profile, and a flag says whether actual amounts should be
 * included.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Budget.Services.Pipelines.Parameters
{
	public class GetCustomerBudgetReviewParameter : PipeParameterBase
	{
		public GetCustomerBudgetReviewParameter(Customer billTo, int fiscalYear)
		{
			this.BillTo = billTo;
			this.FiscalYear = fiscalYear;
		}

		public Customer BillTo { get; set; }

		public Customer ShipTo { get; set; }

		public UserProfile UserProfile { get; set; }

		public int FiscalYear { get; set; }

		public bool GetBudgetActualAmounts { get; set; }
	}
}
