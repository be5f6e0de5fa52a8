/*
 * Identifies a single account payment profile by its Guid.
 */
using System;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Account.WebApi.V1.ApiModels
{
    public class AccountPaymentProfileParameter : BaseParameter
    {
        public Guid AccountPaymentProfileId { get; set; }
    }
}
