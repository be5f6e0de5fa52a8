namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Web;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.PaymentGateway.Orbital;
    using Moq;
    using PaymentGatewayStandIn;
    using Xunit;

    /// <summary>The "Orbital" gateway (055) through its Paymentech SOAP client, against the stand-in.</summary>
    [Collection("Payment gateways")]
    public class OrbitalTests
    {
        private readonly GatewayStandInFixture fixture;

        private readonly PaymentGatewayOrbital gateway;

        public OrbitalTests(GatewayStandInFixture fixture)
        {
            this.fixture = fixture;
            // Mock.Of with a predicate fixes these five members; every other setting returns Moq's
            // default.
            var settings = Mock.Of<OrbitalSettings>(o => o.SandboxUrl == "http://127.0.0.1:18091/orbital" && o.MerchantId == "M100" && o.Bin == "000001" && o.TerminalId == "001" && o.ConnectionUsername == "user");
            this.gateway = new PaymentGatewayOrbital(settings, GatewayStandInFixture.TokenEx(), Mock.Of<IOrbitalClient>(), Mock.Of<IHttpContextAccessor>());
        }

        [Fact]
        public void Authorization_ThenCapture_AreApproved_AVoidOfItIsRefused_AndADeclineCarriesTheMessage()
        {
            this.fixture.StandIn.SetApproving(true);
            var authorization = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Authorization, "4111111111111111", 30.5m));
            Assert.True(authorization.Success, string.Join(";", authorization.ResponseMessages));
            Assert.Equal(30.5m, this.fixture.StandIn.Transactions[authorization.ResponseToken]);

            // Capture, void and credit pass a null card number and identify the authorization only
            // by its token.
            Assert.True(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Capture, null, 30.5m, authorization.ResponseToken)).Success);
            var voided = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Void, null, 30.5m, authorization.ResponseToken));
            // The void after the capture is refused with one message that names the
            // authorization's token.
            Assert.Equal("Nothing open to void on " + authorization.ResponseToken, voided.ResponseMessages.Single());
            Assert.True(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Credit, null, 30.5m, authorization.ResponseToken)).Success);

            var declined = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Sale, GatewayStandIn.DeclineCard, 5m));
            Assert.False(declined.Success);
            Assert.Equal("Do Not Honor", declined.ResponseMessages.Single());
        }

        [Fact]
        public void StoredCard_IsAProfile_ReadMasked_PaysASale_AndIsDeleted()
        {
            this.fixture.StandIn.SetApproving(true);
            var stored = this.gateway.StorePaymentProfile(new StorePaymentProfileParameter { CustomerNumber = "C100", CreditCard = GatewayStandInFixture.Card("4111111111111111"), BillToAddress = GatewayStandInFixture.Address() });
            Assert.True(stored.Success);

            var profile = this.gateway.GetStoredPaymentProfile(new GetStoredPaymentProfileParameter { PaymentProfileId = stored.PaymentProfileId });
            // Only the last four digits show; the first twelve become X.
            Assert.Equal("XXXXXXXXXXXX1111", profile.PaymentProfile.MaskedCardNumber);

            var sale = GatewayStandInFixture.Payment(TransactionType.Sale, null, 12m);
            // Payment() always supplies a card object, so it is cleared here to make the profile
            // id the sale's only card source.
            sale.CreditCard = null;
            sale.PaymentProfileId = stored.PaymentProfileId;
            Assert.True(this.gateway.SubmitTransaction(sale).Success);

            var remove = new RemoveStoredPaymentProfileParameter { PaymentProfileId = stored.PaymentProfileId };
            Assert.True(this.gateway.RemoveStoredPaymentProfile(remove).Success);
            // A second removal must fail, which proves the first one deleted the profile.
            Assert.False(this.gateway.RemoveStoredPaymentProfile(remove).Success);
        }

        [Fact]
        public void ThreeDSecure_IsInitiated_ThePayerAuthenticated_AndItsResultRead_ButNotForAnUnsupportedCard()
        {
            // These are separate settings for this test: 3-D Secure is enabled with an API key,
            // and only the merchant id matches the constructor's settings.
            var settings = Mock.Of<OrbitalSettings>(o => o.MerchantId == "M100" && o.Enable3DSecure && o.ApiKey3DSecure == "3ds-key");
            // The request mock supplies the checkout URL and an empty header collection, and the
            // accessor below returns it as HttpContext.Request.
            var request = Mock.Of<HttpRequestBase>(o => o.Url == new Uri("http://shop.example/checkout") && o.Headers == new NameValueCollection());
            // This gateway uses a real OrbitalClient, built with the same settings and an
            // HttpClientProvider, instead of the mocked client from the constructor.
            var gateway = new PaymentGatewayOrbital(settings, GatewayStandInFixture.TokenEx(), new OrbitalClient(settings, GatewayStandInFixture.TokenEx(), new HttpClientProvider()), Mock.Of<IHttpContextAccessor>(o => o.HttpContext.Request == request));
            // The site context only supplies USD as the currency.
            var siteContext = Mock.Of<ISiteContext>(o => o.CurrencyDto == new CurrencyDto { CurrencyCode = "USD" });
            // This local helper builds an authentication parameter for a given card and
            // transaction id. Expiry 12/2030, amount "30.50" and web order number WEB3DS are
            // fixed, so only the card and the transaction vary between calls.
            AddPaymentAuthenticationParameter Authentication(string card, string transaction) => new AddPaymentAuthenticationParameter(siteContext, transaction, card, 12, 2030, "30.50", "PAY", null, null, "USD", false, "WEB3DS");

            var authenticated = gateway.AddPaymentAuthentication(Authentication("4111111111111111", "T1"));
            Assert.True(authenticated.ResultCode == ResultCode.Success, string.Join(";", authenticated.Messages.Select(o => o.Message)));
            // The returned URL carries the merchant id with a TEST prefix (M100 becomes TESTM100),
            // followed by the web order number WEB3DS and the transaction id T1.
            Assert.Equal("http://127.0.0.1:18091/orbital3ds/merchant/TESTM100/order/WEB3DS/transaction/T1", authenticated.Url);
            Assert.Equal("2", authenticated.ThreeDs.AuthenticationVersion);
            Assert.Equal("05", authenticated.ThreeDs.AcsEci);

            // Reading by transaction id and web order number returns the result of the
            // authentication started above, including the same authentication token.
            var read = gateway.GetPaymentAuthentication(new GetPaymentAuthenticationParameter { TransactionId = "T1", WebOrderNumber = "WEB3DS" });
            Assert.Equal("SUCCESS", read.Result);
            Assert.Equal(authenticated.ThreeDs.AuthenticationToken, read.ThreeDs.AuthenticationToken);

            // The same request with DeclineCard and a new transaction id returns an error whose
            // first message starts with the authentication status.
            var unsupported = gateway.AddPaymentAuthentication(Authentication(GatewayStandIn.DeclineCard, "T2"));
            Assert.Equal(ResultCode.Error, unsupported.ResultCode);
            Assert.StartsWith("Authentication Status: AUTHENTICATION_NOT_SUPPORTED", unsupported.Messages.First().Message);
        }
    }
}
