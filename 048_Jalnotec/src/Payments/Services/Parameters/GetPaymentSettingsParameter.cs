/*
 * Request for payment settings; it adds no fields to its base.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Payments.Services.Parameters
{
    public class GetPaymentSettingsParameter : ParameterBase
    {
    }
}
