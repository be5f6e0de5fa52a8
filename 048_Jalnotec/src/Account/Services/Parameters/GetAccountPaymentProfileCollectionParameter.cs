/*
 * Paged query for account payment profiles, narrowed by an optional profile Id or a text query,
 * with a custom-properties flag.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Account.Services.Parameters
{
    public class GetAccountPaymentProfileCollectionParameter : PagingParameterBase
    {
        public Guid? AccountPaymentProfileId { get; set; }

        public string Query { get; set; }

        public bool GetCustomProperties { get; set; }
    }
}
