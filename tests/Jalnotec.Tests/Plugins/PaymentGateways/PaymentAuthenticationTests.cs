/*
 * Posts to the payment-authentication controller as the storefront would, with the controller
 * resolved from a child of the application's Unity container. Orbital is named as the gateway
 * there, with 3-D Secure enabled in mocked settings. Before posting, the test builds an
 * HttpContext for the request and saves a real Website row under a fresh key. It then puts a
 * mocked site context holding that website and USD into HttpContext.Current.Items. One card is
 * expected to come back authenticated and a DeclineCard to get a bad request. The finally block
 * resets the static HttpContext and the cache so later tests start clean.
 */
namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Http.Results;
    using Jalnotec.Core.Caching;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.PaymentGateway.Orbital;
    using Jalnotec.Payments.WebApi.V1;
    using Jalnotec.Payments.WebApi.V1.ApiModels;
    using Jalnotec.Tests.Data;
    using Moq;
    using PaymentGatewayStandIn;
    using Unity;
    using Xunit;

    /// <summary>
    /// 3-D Secure as the storefront's script asks for it (POST api/v1/paymentauthentication): the controller and
    /// the payment service the start's container gives, Orbital chosen by the settings, against the stand-in.
    /// </summary>
    [Collection("Payment gateways")]
    public class PaymentAuthenticationTests
    {
        /// <summary>
        /// Takes the collection fixture so the StandIn is running, but keeps no reference to it,
        /// because this test never changes the approving mode.
        /// </summary>
        public PaymentAuthenticationTests(GatewayStandInFixture fixture)
        {
        }

        [Fact]
        public void TheCardIsAuthenticated_WithItsThreeDsForThePayment_AndACardTheGatewayRefusesIsRefused()
        {
            // A child of the start's container, so that these settings stay out of the other tests.
            FallBackCache.Clear();
            var container = ((IUnityContainer)TestDatabase.Locator.GetInstance(typeof(IUnityContainer))).CreateChildContainer();
            // These registrations live only in the child container, so the parent keeps its own
            // PaymentSettings and OrbitalSettings for other tests.
            container.RegisterInstance(Mock.Of<PaymentSettings>(o => o.Gateway == "Orbital"));
            container.RegisterInstance(Mock.Of<OrbitalSettings>(o => o.MerchantId == "M100" && o.Enable3DSecure && o.ApiKey3DSecure == "3ds-key"));
            // The factory mock returns the Orbital gateway resolved from this same child
            // container, so that gateway is built with the OrbitalSettings mocked just above
            // rather than the parent's.
            container.RegisterInstance(Mock.Of<IPaymentGatewayFactory>(o => o.GetPaymentGateway("Orbital") == container.Resolve<IPaymentGateway>("Orbital")));
            var controller = container.Resolve<PaymentAuthenticationV1Controller>();
            // Builds a 30.50 USD request that expires 12/2030. WebOrderNumber is "WEB" plus the
            // transaction id, so for transaction "ab12" it is "WEBab12", and each post has its own
            // order number to compare against the reply.
            PaymentAuthenticationParameter Card(string number, string transaction) =>
                new PaymentAuthenticationParameter { TransactionId = transaction, CardNumber = number, ExpirationMonth = 12, ExpirationYear = 2030, OrderAmount = "30.50", Currency = "USD", WebOrderNumber = "WEB" + transaction };

            // The request the storefront's script makes, with its site context (a refusal's message is the website's).
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            // HttpRuntime only gets the application path and virtual path from a hosting
            // environment, so both are set on the AppDomain by hand.
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            HttpContext.Current = new HttpContext(new HttpRequest(string.Empty, "http://shop.example/api/v1/paymentauthentication", string.Empty), new HttpResponse(new StringWriter()));
            // The GUID key makes the website's name, domain and theme unique, so repeated runs
            // against the same test database do not clash on them.
            var key = Guid.NewGuid().ToString("N");
            var unitOfWork = TestDatabase.UnitOfWork();
            var saved = new Website { Name = "3DS " + key, DomainName = key + ".example", Theme = new Theme { Name = "3DS " + key } };
            unitOfWork.DataProvider.Insert(saved);
            unitOfWork.Save();
            var website = new WebsiteDto(saved);
            // The mocked ISiteContext is placed under SiteContext.SiteContextCacheKey, so code
            // that looks up the current site context in this request finds USD and the website
            // just saved.
            HttpContext.Current.Items[SiteContext.SiteContextCacheKey] = Mock.Of<ISiteContext>(o => o.CurrencyDto == new CurrencyDto { CurrencyCode = "USD" } && o.WebsiteDto == website);
            try
            {
                var transaction = Guid.NewGuid().ToString("N");
                var model = Assert.IsType<OkNegotiatedContentResult<PaymentAuthenticationModel>>(controller.Post(Card("4111111111111111", transaction))).Content;
                // The tuple checks three values in one assert: the echoed order number, 3-D Secure
                // version "2" and ECI "05".
                Assert.Equal(("WEB" + transaction, "2", "05"), (model.WebOrderNumber, model.ThreeDs.AuthenticationVersion, model.ThreeDs.AcsEci));
                Assert.NotEmpty(model.ThreeDs.AuthenticationToken);

                // A card the gateway refuses is expected to come back as a 400 with a message, not
                // as an exception.
                Assert.IsType<BadRequestErrorMessageResult>(controller.Post(Card(GatewayStandIn.DeclineCard, Guid.NewGuid().ToString("N"))));
            }
            finally
            {
                // HttpContext.Current is static, so it is cleared even when an assertion fails, or
                // later tests would run inside this fake request.
                HttpContext.Current = null;
                FallBackCache.Clear();
            }
        }
    }
}
