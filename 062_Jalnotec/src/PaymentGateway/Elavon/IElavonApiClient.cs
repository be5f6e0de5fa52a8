/*
 * Declares the Elavon client operations used by the gateway: reading, removing and storing payment
 * profiles, submitting transactions, and two 3-D Secure calls that both take a
 * ThreeDSInfoTransaction and return a ThreeDSResponse.
 */
namespace Jalnotec.PaymentGateway.Elavon
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.Core.Plugins.PaymentGateway.Results;
    using Jalnotec.PaymentGateway.Elavon.Models;
    public interface IElavonApiClient : ISingletonLifetime, IDependency
    {
        GetStoredPaymentProfileResult GetStoredPaymentProfile(GetStoredPaymentProfileParameter parameter);
        RemoveStoredPaymentProfileResult RemoveStoredPaymentProfile(RemoveStoredPaymentProfileParameter parameter);
        /// <summary>
        /// Only StorePaymentProfile is handed ElavonSettings directly; the other calls get no
        /// settings argument.
        /// </summary>
        StorePaymentProfileResult StorePaymentProfile(StorePaymentProfileParameter parameter, ElavonSettings elavonSettings);
        SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter submitTransaction);
        ThreeDSResponse Initiate3DSLookupAndAuthentication(ThreeDSInfoTransaction request);
        ThreeDSResponse Continue3DSLookupAndAuthentication(ThreeDSInfoTransaction request);
    }
}
