using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Budget.Services.Parameters
{
    public class GetAvailableBudgetBalanceParameter : ParameterBase
    {
        /// <summary>
        /// Every id is passed, but only the one matching the bill-to's enforcement level is loaded;
        /// the others are ignored.
        /// </summary>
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
