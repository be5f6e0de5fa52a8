/*
 * API shape of a fiscal year budget and its lines. The ids are strings, unlike the Guids in the
 * service results.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Budget.WebApi.V1.ApiModels
{
    public class BudgetModel : BaseModel
    {
        public int FiscalYear { get; set; }

        public DateTime? FiscalYearEndDate { get; set; }

        public List<BudgetLineModel> BudgetLineCollection { get; set; }

        public string UserProfileId { get; set; }

        public string ShipToId { get; set; }
    }
}
