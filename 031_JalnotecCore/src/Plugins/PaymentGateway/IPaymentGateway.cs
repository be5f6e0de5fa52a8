/*
 * Declares a payment gateway that submits transactions and gets, stores and removes stored payment
 * profiles, each through its own parameter and result types.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
using Jalnotec.Core.Plugins.PaymentGateway.Results;

namespace Jalnotec.Core.Plugins.PaymentGateway
{
    public interface IPaymentGateway : IDependency
    {
        /// <summary>
        /// A read-only flag that reports stored payment profile support; the profile methods are
        /// declared whatever its value.
        /// </summary>
        bool SupportsStoredPaymentProfiles { get; }

        SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter);

        GetStoredPaymentProfileResult GetStoredPaymentProfile(GetStoredPaymentProfileParameter parameter);

        StorePaymentProfileResult StorePaymentProfile(StorePaymentProfileParameter parameter);

        RemoveStoredPaymentProfileResult RemoveStoredPaymentProfile(RemoveStoredPaymentProfileParameter parameter);
    }
}
