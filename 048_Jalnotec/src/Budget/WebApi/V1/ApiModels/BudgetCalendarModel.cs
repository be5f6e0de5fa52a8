/*
 * API shape of one fiscal year's budget calendar: its year end and nullable period dates.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Budget.WebApi.V1.ApiModels
{
    public class BudgetCalendarModel : BaseModel
    {
        public int FiscalYear { get; set; }

        public DateTime? FiscalYearEndDate { get; set; }

        public List<DateTime?> BudgetPeriods { get; set; }
    }
}
