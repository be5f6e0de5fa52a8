/*
 * Identifies one account payment profile by a required Guid, with a custom-properties flag.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Account.Services.Parameters
{
    public class GetAccountPaymentProfileParameter : ParameterBase
    {
        public Guid AccountPaymentProfileId { get; set; }

        public bool GetCustomProperties { get; set; }
    }
}
