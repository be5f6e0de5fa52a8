/*
 * Service result of a budget update: the fiscal year, the saved customer budget, its lines and its
 * ship-to or user scope.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Budget.Services.Dtos;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Budget.Services.Results
{
    public class UpdateBudgetResult : ResultBase
    {
        public int FiscalYear { get; set; }

        public DateTimeOffset? FiscalYearEndDate { get; set; }

        public CustomerBudget CustomerBudget { get; set; }

        public List<CustomerBudgetReviewDto> BudgetLineCollectionDto { get; set; }

        /// <summary>
        /// Guid.Empty when no user scope applies, and the same holds for ShipToId.
        /// </summary>
        public Guid UserProfileId { get; set; }

        public Guid ShipToId { get; set; }
    }
}
