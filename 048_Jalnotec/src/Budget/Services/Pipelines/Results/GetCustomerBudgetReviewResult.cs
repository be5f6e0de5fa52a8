/*
 * Shared accumulator for the customer budget review pipes. GetCurrency, GetBudgetCalendar and
 * GetCustomerBudgets set the currency, calendar and two budgets.
 */
using System.Collections.Generic;
using Jalnotec.Budget.Services.Dtos;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Budget.Services.Pipelines.Results
{
    public class GetCustomerBudgetReviewResult : PipeResultBase
    {
        public Currency Currency { get; set; }

        public BudgetCalendar BudgetCalendar { get; set; } 

        public CustomerBudget CurrentCustomerBudget { get; set; }

        public CustomerBudget PreviousCustomerBudget { get; set; }

        /// <summary>
        /// Starts as an empty list, so pipes can add to it without a null check.
        /// </summary>
        public List<CustomerBudgetReviewDto> CustomerBudgetReviewDtos { get; set; } = new List<CustomerBudgetReviewDto>();
    }
}
