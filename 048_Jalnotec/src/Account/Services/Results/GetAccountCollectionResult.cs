/*
 * Paged account listing: a profile query, its loaded page, one account view per profile, and
 * bill-to, salesperson and view-permission data.
 */
namespace Jalnotec.Account.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using System.Collections.Generic;
    using System.Linq;

    public class GetAccountCollectionResult : PagingResultBase
    {
        public IQueryable<UserProfile> UserProfileQuery { get; set; }

        public IList<UserProfile> UserProfileCollection { get; set; }

        /// <summary>
        /// Starts as an empty list, so it can be added to without a null check.
        /// </summary>
        public ICollection<GetAccountResult> GetAccountResults { get; set; } = new List<GetAccountResult>();

        public Customer BillTo { get; set; }

        public Salesperson Salesperson { get; set; }

        public bool CanViewUsers { get; set; }
    }
}
