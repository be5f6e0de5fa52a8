/*
 * Service result listing the budget calendar results for one bill-to customer.
 */
using System.Collections.Generic;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Budget.Services.Results
{
    public class GetBudgetCalendarCollectionResult : ResultBase
    {
        public Customer BillTo { get; set; }

        /// <summary>
        /// Initialised empty, so it is never null unless replaced.
        /// </summary>
        public List<GetBudgetCalendarResult> GetBudgetCalendarResults { get; set; } = new List<GetBudgetCalendarResult>();
    }
}
