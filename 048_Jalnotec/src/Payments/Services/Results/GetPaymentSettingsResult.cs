/*
 * Result that reports whether stored payment profiles are supported.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Payments.Services.Results
{
    public class GetPaymentSettingsResult : ResultBase
    {
        public bool SupportsStoredPaymentProfiles { get; set; }
    }
}
