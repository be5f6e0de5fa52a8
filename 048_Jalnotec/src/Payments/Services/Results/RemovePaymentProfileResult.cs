/*
 * Result of removing a payment profile, holding a response code and service id.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Payments.Services.Results
{
    public class RemovePaymentProfileResult : ResultBase
    {
        public string ResponseCode { get; set; }   

        public string ServiceId { get; set; }
    }

}
