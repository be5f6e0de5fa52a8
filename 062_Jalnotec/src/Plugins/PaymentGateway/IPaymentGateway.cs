/*
 * Submits card transactions and manages stored payment profiles, each call taking its own
 * parameter object and returning a matching result type.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Plugins.PaymentGateway
{
    using Jalnotec.Plugins.PaymentGateway.Parameters;
    using Jalnotec.Plugins.PaymentGateway.Results;

    public interface IPaymentGateway : IDependency
    {
        /// <summary>
        /// Tells callers whether the get, store and remove profile calls below are supported.
        /// </summary>
        bool SupportsStoredPaymentProfiles { get; }

        SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter);

        GetStoredPaymentProfileResult GetStoredPaymentProfile(GetStoredPaymentProfileParameter parameter);

        StorePaymentProfileResult StorePaymentProfile(StorePaymentProfileParameter parameter);

        RemoveStoredPaymentProfileResult RemoveStoredPaymentProfile(RemoveStoredPaymentProfileParameter parameter);
    }
}
