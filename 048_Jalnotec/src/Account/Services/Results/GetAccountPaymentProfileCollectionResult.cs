/*
 * Paged payment profiles: a query over the profiles, the loaded list, and one result per profile.
 */
namespace Jalnotec.Account.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using System.Collections.Generic;
    using System.Linq;

    public class GetAccountPaymentProfileCollectionResult : PagingResultBase
    {
        public IQueryable<UserPaymentProfile> UserPaymentProfilesQuery { get; set; }

        public IList<UserPaymentProfile> UserPaymentProfiles { get; set; }

        /// <summary>
        /// Initialised empty, so handlers can add to it without a null check.
        /// </summary>
        public ICollection<GetAccountPaymentProfileResult> GetAccountPaymentProfileResults { get; set; } = new List<GetAccountPaymentProfileResult>();
    }
}
