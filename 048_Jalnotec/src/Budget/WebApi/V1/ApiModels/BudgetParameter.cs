/*
 * API input for reading a budget. GetBudgetMapper overwrites FiscalYear with the route value.
 */
using System;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Budget.WebApi.V1.ApiModels
{
    public class BudgetParameter : BaseParameter
    {
        public int FiscalYear { get; set; }

        public Guid ShipToId { get; set; }

        public Guid UserProfileId { get; set; }

        public bool FullGrid { get; set; }
    }
}
