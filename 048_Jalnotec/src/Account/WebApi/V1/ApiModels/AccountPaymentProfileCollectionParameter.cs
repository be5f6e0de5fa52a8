/*
 * Query options for listing payment profiles: optional page and page size, sort, free-text query
 * and expansion.
 */
namespace Jalnotec.Account.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

    public class AccountPaymentProfileCollectionParameter : BaseParameter
    {
        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public string Sort { get; set; }

        public string Query { get; set; }

        public string Expand { get; set; }
    }
}
