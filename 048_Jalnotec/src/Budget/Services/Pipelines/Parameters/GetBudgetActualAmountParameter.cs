/*
 * Pipeline input for the actual amount of a bill-to over one date range, from PeriodStartDate to
 * PeriodEndDate. Ship-to, user profile and currency are optional extras;
 * CalculateAvailableBudgetBalance sets them from its own result.
 */
using System;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Budget.Services.Pipelines.Parameters
{
	public class GetBudgetActualAmountParameter : PipeParameterBase
	{
		public GetBudgetActualAmountParameter(Customer billTo, DateTime periodStartDate, DateTime periodEndDate)
		{
			this.BillTo = billTo;
			this.PeriodStartDate = periodStartDate;
			this.PeriodEndDate = periodEndDate;
		}

		public Customer BillTo { get; set; }

		public Customer ShipTo { get; set; }

		public UserProfile UserProfile { get; set; }

		public DateTime PeriodStartDate { get; set; }

		public DateTime PeriodEndDate { get; set; }

		public Currency Currency { get; set; }
	}
}
