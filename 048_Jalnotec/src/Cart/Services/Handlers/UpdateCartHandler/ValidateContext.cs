/*
 * Runs checks on session and payment with the lowest Order of these handlers, 450. Cart-like
 * statuses from a session with no current or remembered profile and no CartId throw an HTTP 403
 * exception. Submits from a signed-in user then have the chosen payment method checked against the
 * active PaymentMethod rows. A credit-card method also needs a card number or payment profile.
 * Failed checks return SubCode.Invalid with a message and stop the chain.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using System.Linq;
using System.Web;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly CheckoutSettings checkoutSettings;
        private readonly PaymentSettings paymentSettings;

        public ValidateContext(CheckoutSettings checkoutSettings, PaymentSettings paymentSettings)
        {
            this.checkoutSettings = checkoutSettings;
            this.paymentSettings = paymentSettings;
        }

        public override int Order => 450;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // A request that names a CartId passes even without any user profile; only one without
            // a CartId throws.
            if (RequiresUserSessionStatusCheck(parameter) && SiteContext.Current.UserProfileDto == null && SiteContext.Current.RememberedUserProfileDto == null)
            {
                if (!parameter.CartId.HasValue)
                {
                    // Raised as an exception rather than returned as an error result, so it leaves
                    // the handler chain entirely.
                    throw new HttpException(403, MessageProvider.Current.SignIn_SessionExpiredOnCheckout);
                }
            }

            // Guest submits pass here; GetCart then refuses them because UserProfileDto is null.
            if (!parameter.Status.EqualsIgnoreCase("Submitted") || SiteContext.Current.UserProfileDto == null)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // PayPal, payment profile and external frame payments skip the method check.
            if (!parameter.IsPayPal && !parameter.IsPaymentProfile && !parameter.IsExternalFrame && !IsPaymentMethodValid(unitOfWork, parameter))
            {
                return CreateErrorServiceResult(result, SubCode.Invalid, "Payment method is invalid.");
            }

            // A null CreditCard enters the inner check even for PayPal. Example: a card with blank
            // CardNumber and blank PaymentProfileId, not PayPal, with a credit-card PaymentMethod,
            // gives the error.
            if (parameter.CreditCard == null || (!parameter.IsPayPal && parameter.CreditCard.CardNumber.IsBlank() && parameter.PaymentProfileId.IsBlank()))
            {
                if (parameter.PaymentMethod != null && parameter.PaymentMethod.IsCreditCard)
                {
                    return CreateErrorServiceResult(result, SubCode.Invalid, "Credit card number is required.");
                }
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Compared without regard to case. "Submitted" is not among these statuses.
        /// </summary>
        private static bool RequiresUserSessionStatusCheck(UpdateCartParameter parameter)
        {
            return parameter.Status.EqualsIgnoreCase("Cart") || parameter.Status.EqualsIgnoreCase("AlternateCart") || parameter.Status.EqualsIgnoreCase("Saved") || parameter.Status.EqualsIgnoreCase("PaypalSetup");
        }

        /// <summary>
        /// A method counts as available when ActivateOn is strictly before now and DeactivateOn is
        /// null or later. It must also be a credit card, an eCheck, or named after the bill-to's
        /// TermsCode while the bill-to is not on credit hold. Since &amp;&amp; binds tighter than
        /// ||, the credit-hold test applies only to the terms method.
        /// </summary>
        private bool IsPaymentMethodValid(IUnitOfWork unitOfWork, UpdateCartParameter parameter)
        {
            var paymentMethod = parameter.PaymentMethod;
            var now = DateTimeProvider.Current.Now;
            var billTo = SiteContext.Current.BillTo;

            if (paymentMethod == null)
            {
                // With no method chosen, the request is valid only under four conditions. No
                // method may be available at all, PayPal must not be shown, PO numbers must be
                // allowed and a PoNumber must be given. Example: one active credit-card method
                // makes this false.
                return !unitOfWork.GetRepository<PaymentMethod>().GetTable().Any(o => o.ActivateOn < now && (o.DeactivateOn == null || o.DeactivateOn > now) && (o.IsCreditCard || o.IsECheck || o.Name == billTo.TermsCode && !billTo.CreditHold)) && !paymentSettings.ShowPayPal && checkoutSettings.AllowPONumbers && parameter.PoNumber.IsNotBlank();
            }

            // A chosen method must match an available method by Name. A method whose ActivateOn
            // equals now does not count yet.
            return unitOfWork.GetRepository<PaymentMethod>().GetTable().Any(o => o.ActivateOn < now && (o.DeactivateOn == null || o.DeactivateOn > now) && o.Name == paymentMethod.Name && (o.IsCreditCard || o.IsECheck || o.Name == billTo.TermsCode && !billTo.CreditHold));
        }
    }
}
