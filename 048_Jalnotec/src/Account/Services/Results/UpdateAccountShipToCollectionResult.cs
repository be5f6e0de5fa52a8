/*
 * Result of saving a user's ship-to assignments under a bill-to: DTO lists of ship-tos and cost
 * codes, plus two flags about the assignments.
 */
namespace Jalnotec.Account.Services.Results
{
    using Jalnotec.Account.Services.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using System.Collections.Generic;

    public class UpdateAccountShipToCollectionResult : ResultBase
    {
        public UserProfile UserProfile { get; set; }

        public Customer BillTo { get; set; }

        public List<AccountShipToDto> ShipToCollection { get; set; }

        public List<CustomerCostCodeDto> CostCodeCollection { get; set; }

        public bool HasAssignedShipTos { get; set; }

        public bool ProcessAssignments { get; set; }
    }
}
