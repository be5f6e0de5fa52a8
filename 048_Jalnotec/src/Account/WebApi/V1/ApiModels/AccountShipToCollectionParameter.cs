/*
 * Query options for listing one account's ship-tos: account id, optional page and size, and sort;
 * StartPage is obsolete.
 */
namespace Jalnotec.Account.WebApi.V1.ApiModels
{
    using System;

    using Jalnotec.Core.WebApi;

    public class AccountShipToCollectionParameter : BaseParameter
    {
        public Guid AccountId { get; set; }

        [Obsolete]
        public int? StartPage { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public string Sort { get; set; }
    }
}
