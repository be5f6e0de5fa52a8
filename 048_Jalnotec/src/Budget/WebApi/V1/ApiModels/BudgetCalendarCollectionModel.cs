/*
 * API response holding a list of budget calendar models.
 */
using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Budget.WebApi.V1.ApiModels
{
    public class BudgetCalendarCollectionModel : BaseModel
    {
        public BudgetCalendarCollectionModel()
        {
            // Created in the constructor so the collection is never null after construction.
            this.BudgetCalendarCollection = new List<BudgetCalendarModel>();
        }

        public List<BudgetCalendarModel> BudgetCalendarCollection { get; set; }
    }
}
