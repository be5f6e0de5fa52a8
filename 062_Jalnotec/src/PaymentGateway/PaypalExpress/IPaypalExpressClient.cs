/*
 * Declares two PayPal Express Checkout calls, SetExpressCheckout and DoExpressCheckoutPayment,
 * each mapping a request to its response type.
 */
namespace Jalnotec.PaymentGateway.PaypalExpress
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IPaypalExpressClient : IDependency
    {
        DoExpressCheckoutPaymentResponseType DoExpressCheckoutPayment(DoExpressCheckoutPaymentReq request);

        SetExpressCheckoutResponseType SetExpressCheckout(SetExpressCheckoutReq request);
    }
}
