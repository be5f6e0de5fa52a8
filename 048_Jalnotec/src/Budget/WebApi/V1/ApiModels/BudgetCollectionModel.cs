/*
 * API response holding a list of budget models.
 */
using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Budget.WebApi.V1.ApiModels
{
    public class BudgetCollectionModel : BaseModel
    {
        public BudgetCollectionModel()
        {
            // Starts empty rather than null.
            this.BudgetCollection = new List<BudgetModel>();
        }

        public List<BudgetModel> BudgetCollection { get; set; }
    }
}
