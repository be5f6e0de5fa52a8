/*
 * Names the account payment profile to remove by its required Guid.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Account.Services.Parameters
{
    public class RemoveAccountPaymentProfileParameter : ParameterBase
    {
        public Guid AccountPaymentProfileId { get; set; }
    }
}
