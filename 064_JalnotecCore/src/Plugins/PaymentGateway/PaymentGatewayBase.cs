/*
 * Supplies default behaviour for payment gateways: every capability flag reports false and every
 * gateway operation throws, so a derived gateway overrides only the flags and methods it backs.
 * Authentication, callback verification and payment details throw NotSupportedException. Stored
 * profiles, transaction submission, setting overrides and the 3-D Secure hooks throw
 * NotImplementedException, so callers catching one exception type will not see the other.
 * ParseResponse is the one working helper, turning an HTTP response body into a JObject for
 * derived classes.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
using Jalnotec.Core.Plugins.PaymentGateway.Results;
using Newtonsoft.Json.Linq;

namespace Jalnotec.Core.Plugins.PaymentGateway
{
    public abstract class PaymentGatewayBase : IPaymentGateway, IDependency
    {
        public virtual bool SupportsStoredPaymentProfiles => false;

        public virtual bool SupportsReversalTransaction => false;

        public virtual bool Supports3DSecure => false;

        public virtual bool RequiresAuthentication => false;

        public virtual AddPaymentAuthenticationResult AddPaymentAuthentication(AddPaymentAuthenticationParameter parameter)
        {
            throw new NotSupportedException("Payment Authentication is not supported");
        }

        public virtual GetPaymentAuthenticationResult GetPaymentAuthentication(GetPaymentAuthenticationParameter parameter)
        {
            throw new NotSupportedException("Payment Authentication is not supported");
        }

        public virtual GetStoredPaymentProfileResult GetStoredPaymentProfile(GetStoredPaymentProfileParameter parameter)
        {
            throw new NotImplementedException("Retrieving payment profiles is not supported");
        }

        public virtual RemoveStoredPaymentProfileResult RemoveStoredPaymentProfile(
            RemoveStoredPaymentProfileParameter parameter)
        {
            throw new NotImplementedException("Removing payment profiles is not supported");
        }

        public virtual StorePaymentProfileResult StorePaymentProfile(StorePaymentProfileParameter parameter)
        {
            throw new NotImplementedException("Storing payment profiles is not supported");
        }

        public virtual SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
        {
            throw new NotImplementedException("Submitting transactions is not supported");
        }

        public virtual VerifyPaymentAuthenticationCallbackResult VerifyPaymentAuthenticationCallback(
            VerifyPaymentAuthenticationCallbackParameter parameter)
        {
            throw new NotSupportedException("Payment Authentication is not supported");
        }

        public virtual GetPaymentDetailsResult GetPaymentDetails(GetPaymentDetailsParameter parameter)
        {
            throw new NotSupportedException("Retrieving payment details is not supported");
        }

        /// <summary>
        /// Throws unless overridden, so the base gives no fallback for applying override settings.
        /// </summary>
        protected virtual void OverrideSettingValues(IDictionary<string, string> settingValues)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Reads the body by blocking on ReadAsStringAsync, then parses it. Any exception from
        /// reading or parsing is caught and turned into the error text, which leaves the JObject
        /// null. JObject.Parse also fails when the body is valid JSON but not an object, so a body
        /// of [] yields a null JObject and an error message.
        /// </summary>
        protected static (JObject response, string error) ParseResponse(HttpResponseMessage response)
        {
            JObject jObject = null;
            // Stays string.Empty when parsing succeeds; only the catch block changes it.
            var error = string.Empty;
            
            try
            {
                var stringContent = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                jObject = JObject.Parse(stringContent);
            }
            catch (Exception ex)
            {
                error = ex.GetFullErrorMessage();
            }

            return (jObject, error);
        }

        /// <summary>
        /// This hook and the two after it throw unless overridden, whatever Supports3DSecure
        /// returns.
        /// </summary>
        public virtual HttpResponseMessage HandleThreeDSNotification(JObject parameter)
        {
            throw new NotImplementedException();
        }

        public virtual Task<JObject> ThreeDSChallengeResponseAsync(JObject parameter)
        {
            throw new NotImplementedException();
        }

        public virtual Task HandleThreeDSCallbackAsync(string body)
        {
            throw new NotImplementedException();
        }
    }
}
