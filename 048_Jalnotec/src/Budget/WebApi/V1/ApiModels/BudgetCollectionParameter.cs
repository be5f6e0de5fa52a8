/*
 * API query scoping a budget list by ship-to and user profile.
 */
using System;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Budget.WebApi.V1.ApiModels
{
    public class BudgetCollectionParameter : BaseParameter
    {
        public Guid ShipToId { get; set; }

        public Guid UserProfileId { get; set; }
    }
}
