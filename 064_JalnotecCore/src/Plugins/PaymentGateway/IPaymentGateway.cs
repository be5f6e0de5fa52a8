/*
 * Declares the payment gateway contract: capability flags, transaction submission, getting,
 * storing and removing stored payment profiles, payment authentication and its callback check,
 * payment details, and 3-D Secure handling. The three 3-D Secure members work on raw JSON through
 * Newtonsoft JObject or a string body, and two of them return Tasks. The other methods are
 * synchronous and use typed parameter and result classes.
 */
namespace Jalnotec.Core.Plugins.PaymentGateway
{
    using System.Net.Http;
    using System.Threading.Tasks;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.Core.Plugins.PaymentGateway.Results;
    using Newtonsoft.Json.Linq;

    public interface IPaymentGateway : IDependency
    {
        /// <summary>
        /// The capability flags are read-only getters, so callers can ask what a gateway supports
        /// before choosing which methods to call.
        /// </summary>
        bool SupportsStoredPaymentProfiles { get; }

        bool SupportsReversalTransaction { get; }

        bool Supports3DSecure { get; }

        // Determines whether authenticate happens for every payment
        bool RequiresAuthentication { get; }

        SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter);

        GetStoredPaymentProfileResult GetStoredPaymentProfile(GetStoredPaymentProfileParameter parameter);

        StorePaymentProfileResult StorePaymentProfile(StorePaymentProfileParameter parameter);

        RemoveStoredPaymentProfileResult RemoveStoredPaymentProfile(RemoveStoredPaymentProfileParameter parameter);

        AddPaymentAuthenticationResult AddPaymentAuthentication(AddPaymentAuthenticationParameter parameter);

        VerifyPaymentAuthenticationCallbackResult VerifyPaymentAuthenticationCallback(VerifyPaymentAuthenticationCallbackParameter parameter);
        
        GetPaymentDetailsResult GetPaymentDetails(GetPaymentDetailsParameter parameter);

        /// <summary>
        /// Returns an HttpResponseMessage, so the gateway itself builds the HTTP reply to the
        /// notification.
        /// </summary>
        HttpResponseMessage HandleThreeDSNotification(JObject parameter);

        Task<JObject> ThreeDSChallengeResponseAsync(JObject parameter);

        Task HandleThreeDSCallbackAsync(string body);
    }
}
