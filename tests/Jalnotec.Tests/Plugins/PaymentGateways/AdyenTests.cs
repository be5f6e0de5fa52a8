namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System.Linq;
    using System.Net.Http;
    using Jalnotec.Cart.Services;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Emails;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.Cart;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
    using Jalnotec.PaymentGateway.Adyen;
    using Jalnotec.PaymentGateway.Adyen.Service;
    using Moq;
    using PaymentGatewayStandIn;
    using Xunit;

    /// <summary>The "Adyen" gateway (049) through its client, against the stand-in's Payment, Recurring and Checkout APIs.</summary>
    [Collection("Payment gateways")]
    public class AdyenTests
    {
        private readonly GatewayStandInFixture fixture;

        private readonly PaymentGatewayAdyen gateway;

        public AdyenTests(GatewayStandInFixture fixture)
        {
            this.fixture = fixture;
            // Only ApiKey, MerchantAccountNumber and UsePaymentVault are set up; other settings
            // keep the mock's defaults.
            var settings = new Mock<AdyenSettings>();
            settings.Setup(o => o.ApiKey).Returns("api-key");
            settings.Setup(o => o.MerchantAccountNumber).Returns("JalnotecECOM");
            settings.Setup(o => o.UsePaymentVault).Returns(true);
            // The same tokenEx instance is given to both the gateway and its client.
            var tokenEx = GatewayStandInFixture.TokenEx();
            // The cart, email, security and data services are passed as bare mocks.
            this.gateway = new PaymentGatewayAdyen(
                tokenEx,
                settings.Object,
                new AdyenClient(settings.Object, tokenEx, new HttpClientProvider()),
                new HttpClientProvider(),
                Mock.Of<IHttpContextAccessor>(),
                Mock.Of<ICartOrderProviderFactory>(),
                Mock.Of<ICartService>(),
                Mock.Of<IAuthenticationService>(),
                Mock.Of<IUnitOfWorkFactory>(),
                Mock.Of<IEmailService>(),
                new Mock<EmailsSettings>().Object,
                new Mock<PaymentSettings>().Object);
        }

        [Fact]
        public void Authorization_KeepsTheCardAsARecurringDetail_ThenCapture_AndADeclineCarriesTheRefusalReason()
        {
            this.fixture.StandIn.SetApproving(true);
            var authorization = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Authorization, "4111111111111111", 25m));
            Assert.True(authorization.Success);
            // The amount recorded under the response token must be the 25 sent.
            Assert.Equal(25m, this.fixture.StandIn.Transactions[authorization.ResponseToken]);
            // With UsePaymentVault on, the gateway token is the kept card's recurring detail
            // reference, which starts with "RD".
            Assert.StartsWith("RD", authorization.GatewayToken);

            Assert.True(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Capture, "4111111111111111", 25m, authorization.ResponseToken)).Success);
            // A void after the capture is not returned as a failed result: the
            // HttpRequestException comes out of SubmitTransaction.
            Assert.Throws<HttpRequestException>(() => this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Void, "4111111111111111", 25m, authorization.ResponseToken)));

            // The kept card is looked up and then removed by the gateway token from the
            // authorization.
            var profile = this.gateway.GetStoredPaymentProfile(new GetStoredPaymentProfileParameter { CustomerNumber = "C100", PaymentProfileId = authorization.GatewayToken });
            Assert.Equal("1 Main St", profile.PaymentProfile.Address1);
            var remove = new RemoveStoredPaymentProfileParameter { CustomerNumber = "C100", PaymentProfileId = authorization.GatewayToken };
            Assert.True(this.gateway.RemoveStoredPaymentProfile(remove).Success);

            var declined = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Sale, GatewayStandIn.DeclineCard, 5m));
            Assert.False(declined.Success);
            Assert.Equal("Refused", declined.ResponseMessages.Single());
        }

        [Fact]
        public void AYenAuthorization_IsSentInWholeYen()
        {
            this.fixture.StandIn.SetApproving(true);
            var payment = GatewayStandInFixture.Payment(TransactionType.Authorization, "4111111111111111", 2500m);
            payment.CurrencyCode = "JPY";

            var authorization = this.gateway.SubmitTransaction(payment);

            // The yen has no minor unit: 2500 goes out as value 2500, which the stand-in reads as hundredths.
            Assert.Equal(25m, this.fixture.StandIn.Transactions[authorization.ResponseToken]);
        }
    }
}
