/*
 * Ship-to view for one user under a bill-to: queries for all ship-tos and for the assigned ones,
 * plus built DTO lists of ship-tos and cost codes.
 */
namespace Jalnotec.Account.Services.Results
{
    using Jalnotec.Account.Services.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using System.Collections.Generic;
    using System.Linq;

    public class GetAccountShipToCollectionResult : PagingResultBase
    {
        public UserProfile UserProfile { get; set; }

        public Customer BillTo { get; set; }

        public IQueryable<Customer> AllShipToQuery { get; set; }

        public IQueryable<Customer> AssignedShipToQuery { get; set; }

        public List<AccountShipToDto> UserShipToCollection { get; set; }

        public List<CustomerCostCodeDto> CostCodeCollection { get; set; }
    }
}
