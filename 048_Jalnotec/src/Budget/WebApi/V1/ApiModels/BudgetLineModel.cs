/*
 * API shape of one budget period row. It compares this year and last year by budget, actual and
 * variance. Each amount has a matching string for display.
 */
using System;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Budget.WebApi.V1.ApiModels
{
    public class BudgetLineModel : BaseModel
    {
        public int Period { get; set; }

        public DateTime StartDate { get; set; }

        public decimal CurrentFiscalYearBudget { get; set; }

        /// <summary>
        /// The Display strings are filled by GetBudgetMapper.MapResult from the decimal beside
        /// them, using the service result's currency.
        /// </summary>
        public string CurrentFiscalYearBudgetDisplay { get; set; }

        public decimal CurrentFiscalYearActual { get; set; }

        public string CurrentFiscalYearActualDisplay { get; set; }

        public decimal CurrentFiscalYearVariance { get; set; }

        public string CurrentFiscalYearVarianceDisplay { get; set; }

        public decimal LastFiscalYearBudget { get; set; }

        public string LastFiscalYearBudgetDisplay { get; set; }

        public decimal LastFiscalYearActual { get; set; }

        public string LastFiscalYearActualDisplay { get; set; }

        public decimal LastFiscalYearVariance { get; set; }

        public string LastFiscalYearVarianceDisplay { get; set; }
    }
}
