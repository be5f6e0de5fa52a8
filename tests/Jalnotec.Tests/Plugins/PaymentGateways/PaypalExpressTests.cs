/*
 * Follows a PayPal Express checkout through the gateway from a child of the application container,
 * with mocked PayPal credentials and fixed order totals. SetUpTransaction returns a token. An
 * HttpClient that does not follow redirects then plays the payer approving on the StandIn's page,
 * and the PayerID is taken from the redirect back to the shop. The PayerID and token are packed
 * into the card fields of an authorization. That authorization is expected to be declined while
 * the StandIn declines, paid once it approves, and refused when sent again.
 */
namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System.Linq;
    using System.Net.Http;
    using Jalnotec.Core.Caching;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.PaymentGateway.PaypalExpress;
    using Jalnotec.Tests.Data;
    using Moq;
    using Unity;
    using Xunit;

    /// <summary>
    /// "PaypalExpress" as the start's container gives it (with its PayPal API client), against the
    /// stand-in: the express checkout is set up, approved on the stand-in's page and paid.
    /// </summary>
    [Collection("Payment gateways")]
    public class PaypalExpressTests
    {
        private readonly GatewayStandInFixture fixture;

        public PaypalExpressTests(GatewayStandInFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void SetUp_ApprovedByThePayer_IsPaidOnce_AndADeclineCarriesPayPalsError()
        {
            FallBackCache.Clear();
            var container = ((IUnityContainer)TestDatabase.Locator.GetInstance(typeof(IUnityContainer))).CreateChildContainer();
            container.RegisterInstance(Mock.Of<PayPalSettings>(o => o.Username == "api-user" && o.Password == "api-pass" && o.Signature == "api-signature" && o.HostCompanyName == "Host"));
            // Every order is given a total of 42.5 and a subtotal of 40, so the amount set up
            // matches the 42.5 authorized later.
            container.RegisterInstance(Mock.Of<ICustomerOrderUtilities>(o => o.GetOrderTotal(It.IsAny<CustomerOrder>()) == 42.5m && o.GetOrderSubtotalWithOrderDiscounts(It.IsAny<CustomerOrder>()) == 40m));
            var gateway = (PaymentGatewayPaypalExpress)container.Resolve<IPaymentGateway>("PaypalExpress");

            var setUp = gateway.SetUpTransaction(TransactionType.Sale, new CustomerOrder { OrderNumber = "WEB9001", Currency = new Currency { CurrencyCode = "USD" } }, "https://shop.example/ReviewAndPay");
            Assert.True(setUp.Success, string.Join(";", setUp.ResponseMessages));
            // An order with no number and currency XAU is expected to fail at set-up.
            Assert.False(gateway.SetUpTransaction(TransactionType.Sale, new CustomerOrder { Currency = new Currency { CurrencyCode = "XAU" } }, "https://shop.example/").Success);

            string approvedReturn;
            // AllowAutoRedirect is off so the redirect's Location header can be read rather than
            // followed to the shop's return URL.
            using (var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
            {
                // .Result blocks until the StandIn's page answers; the request carries the token
                // that set-up returned.
                approvedReturn = browser.GetAsync("http://127.0.0.1:18091/paypal/cgi-bin/webscr?cmd=_express-checkout&token=" + setUp.ResponseToken).Result.Headers.Location.ToString();
            }

            // Example: a Location ending "?token=T&PayerID=P1" splits on '&' into "…?token=T" and
            // "PayerID=P1". Substring(8) then drops the eight characters of "PayerID=", leaving
            // "P1". Single throws if the pair is missing or appears twice.
            var payerId = approvedReturn.Split('&').Single(o => o.StartsWith("PayerID=")).Substring(8);
            Assert.StartsWith("https://shop.example/ReviewAndPay?token=" + setUp.ResponseToken, approvedReturn);
            var payment = GatewayStandInFixture.Payment(TransactionType.Authorization, null, 42.5m);
            // The PayerID rides in CardHolderName and the set-up token in SecurityCode; CardType
            // "PayPal" marks the card as this kind of payment.
            payment.CreditCard = new CreditCardDto { CardType = "PayPal", CardHolderName = payerId, SecurityCode = setUp.ResponseToken };

            // The decline is tried first so the same payment object can then be approved.
            this.fixture.StandIn.SetApproving(false);
            var declined = gateway.SubmitTransaction(payment);
            Assert.False(declined.Success);
            Assert.Equal("PayPal Error 10417: Transaction cannot complete. (The payer's funding source was declined.)", declined.ResponseMessages.Single());

            this.fixture.StandIn.SetApproving(true);
            var paid = gateway.SubmitTransaction(payment);
            Assert.True(paid.Success, string.Join(";", paid.ResponseMessages));
            // Here the StandIn's record is keyed by ResponseNumber, not ResponseToken as in the
            // other gateways' tests.
            Assert.Equal(42.5m, this.fixture.StandIn.Transactions[paid.ResponseNumber]);
            // Submitting the same token and payer a third time is expected to fail, so an approved
            // checkout pays only once.
            Assert.False(gateway.SubmitTransaction(payment).Success);
            FallBackCache.Clear();
        }
    }
}
