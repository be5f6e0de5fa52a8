/*
 * Filters and paging for listing accounts; the paging members come from PagingParameterBase.
 */
namespace Jalnotec.Account.Services.Parameters
{
    using Jalnotec.Core.Services;
    using System;
    using System.Collections.Generic;

    public class GetAccountCollectionParameter : PagingParameterBase
    {
        /// <summary>
        /// Both ids are nullable, so a caller can leave either unset.
        /// </summary>
        public Guid? BillToId { get; set; }

        public Guid? UserProfileId { get; set; }

        public bool IsAdministration { get; set; }

        public string SearchText { get; set; }

        public ICollection<string> UserNames { get; set; }

        public ICollection<string> Roles { get; set; }

        public ICollection<string> ExcludeRoles { get; set; }
    }
}
