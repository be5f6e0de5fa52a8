/*
 * Service result for one fiscal year's budget lines and their scope. GetBudgetMapper maps it to
 * BudgetModel and uses Currency to format every amount.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Budget.Services.Dtos;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Budget.Services.Results
{
    public class GetBudgetResult : ResultBase
    {
        public int FiscalYear { get; set; }

        public DateTimeOffset? FiscalYearEndDate { get; set; }

        /// <summary>
        /// Not initialised; GetBudgetMapper iterates the mapped line collection, so a null here
        /// would fail there.
        /// </summary>
        public List<CustomerBudgetReviewDto> BudgetLineCollectionDto { get; set; }

        /// <summary>
        /// A Guid, so it reads Guid.Empty when no user is set.
        /// </summary>
        public Guid UserProfileId { get; set; }

        public UserProfile UserProfile { get; set; }

        public Guid ShipToId { get; set; }

        public Customer ShipTo { get; set; }

        public Currency Currency { get; set; }

        public BudgetCalendar BudgetCalendar { get; set; }
    }
}
