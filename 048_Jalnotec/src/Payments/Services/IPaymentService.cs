/*
 * Declares the payment operations that are resolved through IDependency and marked
 * DependencyInterceptable. Most members take one parameter object and return a matching result
 * object. Settings come from an explicit GetPaymentSettings member, since the interface does not
 * inherit ISettingsService. The ThreeDS members differ: they take raw JSON as a Newtonsoft JObject
 * or as a string body.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
using Jalnotec.Core.Plugins.PaymentGateway.Results;
using Jalnotec.Payments.Services.Parameters;
using Jalnotec.Payments.Services.Results;
using Newtonsoft.Json.Linq;

namespace Jalnotec.Payments.Services
{
    /// <summary>
    /// An implementation of the service which includes methods such as <c>AddPaymentTransaction</c>, <c>GetPaymentProfileCollection</c>, <c>AddPaymentProfile</c>, <c>RemovePaymentProfile</c>.
    /// </summary>
    /// <remarks>
    /// This class is hooked into <see cref="T:Jalnotec.Core.Interfaces.Dependency.IDependency" />.
    /// </remarks>
    [DependencyInterceptable]
    public interface IPaymentService : IDependency
    {
        GetPaymentSettingsResult GetPaymentSettings(GetPaymentSettingsParameter parameter);

        AddPaymentTransactionResult AddPaymentTransaction(AddPaymentTransactionParameter parameter);

        GetPaymentProfileCollectionResult GetPaymentProfileCollection(GetPaymentProfileCollectionParameter parameter);

        AddPaymentProfileResult AddPaymentProfile(AddPaymentProfileParameter parameter);

        RemovePaymentProfileResult RemovePaymentProfile(RemovePaymentProfileParameter parameter);

        /// <summary>
        /// Returns an HttpResponseMessage directly, so the implementation builds the HTTP status
        /// and content itself.
        /// </summary>
        HttpResponseMessage HandleThreeDSNotification(JObject parameter);

        Task<JObject> ThreeDSChallengeResponseAsync(JObject parameter);

        /// <summary>
        /// Returns a bare Task, so the caller sees completion or failure only through the task
        /// itself, with no result object.
        /// </summary>
        Task HandleThreeDSCallbackAsync(string body);

        AddPaymentAuthenticationResult AddPaymentAuthentication(AddPaymentAuthenticationParameter parameter);

        VerifyPaymentAuthenticationCallbackResult VerifyPaymentAuthenticationCallback(VerifyPaymentAuthenticationCallbackParameter parameter);

        GetPaymentDetailsResult GetPaymentDetails(GetPaymentDetailsParameter parameter);
    }
}
