/*
 * Query options for listing accounts: role, excluded-role and user-name filters, search text,
 * expansion, sorting and paging.
 */
namespace Jalnotec.Account.WebApi.V1.ApiModels
{
    using System;
    using System.Collections.Generic;

    using Jalnotec.Core.WebApi;

    public class AccountCollectionParameter : BaseParameter
    {
        /// <summary>
        /// The three lists start empty rather than null, so an absent filter reads as an empty
        /// list.
        /// </summary>
        public IList<string> Roles { get; set; } = new List<string>();

        public IList<string> ExcludeRoles { get; set; } = new List<string>();

        public IList<string> UserNames { get; set; } = new List<string>();

        public string Expand { get; set; }

        public string SearchText { get; set; }

        /// <summary>
        /// Marked obsolete, so any use compiles with a warning; Page is the paging field without
        /// that mark.
        /// </summary>
        [Obsolete]
        public int? StartPage { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public string Sort { get; set; }
    }
}
