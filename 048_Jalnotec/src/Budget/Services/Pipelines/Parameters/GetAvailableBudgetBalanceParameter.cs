/*
 * Pipeline input that names the bill-to, ship-to and user profile by id for the available-balance
 * calculation. All three ids are set through the constructor.
 */
using System;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Budget.Services.Pipelines.Parameters
{
	public class GetAvailableBudgetBalanceParameter : PipeParameterBase
	{
		public GetAvailableBudgetBalanceParameter(Guid billToId, Guid shipToId, Guid userProfileId)
		{
			this.BillToId = billToId;
			this.ShipToId = shipToId;
			this.UserProfileId = userProfileId;
		}

		public Guid BillToId { get; set; }

		public Guid ShipToId { get; set; }

		public Guid UserProfileId { get; set; }
	}
}
