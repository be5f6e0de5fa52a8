/*
 * Service result listing budget results for a bill-to customer, optionally scoped by ship-to or
 * user profile.
 */
using System.Collections.Generic;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Budget.Services.Results
{
    public class GetBudgetCollectionResult : ResultBase
    {
        public Customer BillTo { get; set; }

        public Customer ShipTo { get; set; }

        public UserProfile UserProfile { get; set; }

        public List<GetBudgetResult> GetBudgetResults { get; set; } = new List<GetBudgetResult>();
    }
}
