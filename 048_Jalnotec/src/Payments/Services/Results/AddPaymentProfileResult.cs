/*
 * Result of adding a payment profile; it adds nothing to its base.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Payments.Services.Results
{
    public class AddPaymentProfileResult :  ResultBase
    {
    }
    
}
