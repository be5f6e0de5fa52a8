/*
 * Converts a cart patch body into an update parameter; most of the logic chooses which payment
 * fields to send. Plain cart fields are copied on every call, but card, eCheck and stored-profile
 * details are added only when the body's status is Submitted. The response comes from the get-cart
 * mapper, applied to the update's embedded cart result.
 */
namespace Jalnotec.Cart.WebApi.V1.Mappers
{
    using System.Linq;
    using System.Net.Http;

    using Jalnotec.Cart.Services.Dtos;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.WebApi.V1.ApiModels;
    using Jalnotec.Cart.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
    using Jalnotec.Core.WebApi.Interfaces;

    public class PatchCartMapper : IPatchCartMapper, IDependency
    {
        protected readonly IGetCartMapper GetCartMapper;

        public PatchCartMapper(IGetCartMapper getCartMapper)
        {
            this.GetCartMapper = getCartMapper;
        }

        public virtual Services.Parameters.UpdateCartParameter MapParameter(CartModel cartModel, HttpRequestMessage request)
        {
            // TermsCode normally takes the payment method's name. When that method is a stored
            // payment profile, it takes the name of the first credit-card option offered instead,
            // or null if there is none, and the profile name goes into PaymentProfileId further
            // down.
            var parameter = new Services.Parameters.UpdateCartParameter
            {
                CartId = cartModel.Id.ToCurrentOrGuid(),
                Status = cartModel.Status,
                ShipToId = cartModel.ShipTo?.Id.ToGuidOrNull(),
                ShipViaId = cartModel.ShipVia?.Id,
                Notes = cartModel.Notes,
                AdditionalEmails = cartModel.AdditionalEmails,
                PoNumber = cartModel.PoNumber,
                CustomerVatNumber = cartModel.CustomerVatNumber,
                TermsCode = cartModel.PaymentMethod != null && cartModel.PaymentMethod.IsPaymentProfile
                    ? cartModel.PaymentOptions?.PaymentMethods?.FirstOrDefault(o => o.IsCreditCard)?.Name
                    : cartModel.PaymentMethod?.Name,
                RequestedDeliveryDate = cartModel.RequestedDeliveryDate,
                FulfillmentMethod = cartModel.FulfillmentMethod,
                RequestedPickupDate = cartModel.RequestedPickupDate,
                OneTimeShipToAddress = cartModel.ShipTo,
                UnassignCart = cartModel.UnassignCart,
                VmiLocationId = cartModel.VmiLocationId,
                ThreeDs = cartModel.PaymentOptions?.ThreeDs,
                PayerId = cartModel.PaymentOptions?.PayerId
            };

            // Adyen drop-in sets its own terms code, overriding the one chosen above.
            if (cartModel.PaymentOptions != null && cartModel.PaymentOptions.IsAdyenDropIn)
            {
                parameter.IsExternalFrame = true;
                parameter.TermsCode = "AdyenDropIn";
                parameter.AdyenPspReference = cartModel.PaymentOptions.AdyenPspReference;
            }

            // This check runs after the Adyen one, so if both flags are set, the PayPal terms code
            // is the one kept.
            if (cartModel.PaymentOptions != null && cartModel.PaymentOptions.IsPayPal)
            {
                parameter.IsPayPal = cartModel.PaymentOptions.IsPayPal;
                parameter.TermsCode = "PayPal";
                parameter.PaypalRedirectUrl = cartModel.PaymentOptions.PayPalPaymentUrl;

                // This comparison is exact and case-sensitive, so the PayPal payer id and token
                // are sent only when Status is exactly Submitted.
                if (cartModel.Status == "Submitted")
                {
                    parameter.PayPalPayerId = cartModel.PaymentOptions.PayPalPayerId;
                    parameter.PayPalToken = cartModel.PaymentOptions.PayPalToken;
                }
            }

            // Any status other than Submitted, in any letter case, returns here without card,
            // eCheck or profile data.
            if (!cartModel.Status.EqualsIgnoreCase("Submitted"))
            {
                return parameter;
            }

            parameter.PaymentMethod = cartModel.PaymentMethod;
            // Card or eCheck details are sent only when the chosen method is of that kind;
            // otherwise they are null even if the body supplied them.
            parameter.CreditCard = cartModel.PaymentMethod?.IsCreditCard == true ? cartModel.PaymentOptions?.CreditCard : null;
            parameter.ECheck = cartModel.PaymentMethod?.IsECheck == true ? cartModel.PaymentOptions?.ECheck : null;
            parameter.StorePaymentProfile = cartModel.PaymentOptions?.StorePaymentProfile == true;

            // For a stored profile, when browser info is present, any card set above is replaced
            // by a new one holding just that info. The security code is then added to whichever
            // card exists, or to a new one if there is none.
            if (cartModel.PaymentMethod is { IsPaymentProfile: true })
            {
                parameter.IsPaymentProfile = true;
                parameter.PaymentProfileId = cartModel.PaymentMethod.Name;

                var secureAcceptanceProfileToken = cartModel.PaymentOptions?.CreditCard?.BrowserInfo;
                if (secureAcceptanceProfileToken.IsNotBlank())
                {
                    parameter.CreditCard = new CreditCardDto
                    {
                        BrowserInfo = secureAcceptanceProfileToken
                    };
                }

                var securityCode = cartModel.PaymentOptions?.CreditCard?.SecurityCode;
                if (securityCode.IsNotBlank())
                {
                    parameter.CreditCard ??= new CreditCardDto();
                    parameter.CreditCard.SecurityCode = securityCode;
                }
            }

            return parameter;
        }

        public virtual CartModel MapResult(Services.Results.UpdateCartResult serviceResult, HttpRequestMessage request)
        {
            return this.GetCartMapper.MapResult(serviceResult.GetCartResult, request);
        }
    }
}
