/*
 * Drives PaymentGatewaySpreedly, built with a real SpreedlyClient and empty Mock.Of objects for
 * its unit of work, authentication, e-mail, site context and cart services, against the fixture's
 * StandIn. The single fact follows one authorization through capture, a refused void and a full
 * credit, all tied together by its ResponseToken. It then stores a second payment method and ends
 * with a declined sale. Card numbers here are payment-method tokens, not card numbers.
 */
namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System.Linq;
    using Jalnotec.Cart.Services;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Emails;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
    using Jalnotec.PaymentGateway.Spreedly;
    using Moq;
    using PaymentGatewayStandIn;
    using Xunit;

    /// <summary>The "Spreedly" gateway (062 with 058's client and models), against the stand-in's Spreedly API.</summary>
    [Collection("Payment gateways")]
    public class SpreedlyTests
    {
        /// <summary>
        /// Kept to set approving and to read the amount recorded under the authorization's token.
        /// </summary>
        private readonly GatewayStandInFixture fixture;

        private readonly PaymentGatewaySpreedly gateway;

        public SpreedlyTests(GatewayStandInFixture fixture)
        {
            this.fixture = fixture;
            var settings = new Mock<SpreedlySettings>();
            settings.Setup(o => o.GatewayToken).Returns("gateway-token");
            settings.Setup(o => o.EnvironmentKey).Returns("environment-key");
            settings.Setup(o => o.ApiSecret).Returns("access-secret");
            // Only the settings and the client carry values. Every other dependency is a loose
            // mock, so any call into them returns defaults.
            this.gateway = new PaymentGatewaySpreedly(
                settings.Object,
                new Mock<EmailsSettings>().Object,
                new SpreedlyClient(settings.Object, new HttpClientProvider()),
                Mock.Of<IUnitOfWorkFactory>(),
                Mock.Of<IAuthenticationService>(),
                Mock.Of<IEmailService>(),
                Mock.Of<ISiteContextServiceFactory>(),
                Mock.Of<ICartService>());
        }

        [Fact]
        public void Authorization_ThenCapture_Succeed_AStoredCardIsKept_AndADeclineCarriesTheState()
        {
            this.fixture.StandIn.SetApproving(true);
            // "pm-token-1" goes where the card number would be, because this gateway works on
            // stored payment-method tokens.
            var authorization = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Authorization, "pm-token-1", 80m));
            Assert.True(authorization.Success);
            Assert.Equal(80m, this.fixture.StandIn.Transactions[authorization.ResponseToken]);

            Assert.True(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Capture, "pm-token-1", 80m, authorization.ResponseToken)).Success);
            // After the capture a void of the same token is expected to fail, while a credit of
            // the full 80 is expected to succeed.
            Assert.False(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Void, "pm-token-1", 80m, authorization.ResponseToken)).Success);
            Assert.True(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Credit, "pm-token-1", 80m, authorization.ResponseToken)).Success);

            // A second token is used, so storing it stays apart from the transaction that was just
            // credited.
            var stored = this.gateway.StorePaymentProfile(new StorePaymentProfileParameter { CreditCard = GatewayStandInFixture.Card("pm-token-2"), CurrencyCode = "USD" });
            Assert.True(stored.Success);
            // Stored profiles are expected to receive an id beginning with "TP".
            Assert.StartsWith("TP", stored.PaymentProfileId);

            var declined = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Sale, GatewayStandIn.DeclineCard, 5m));
            Assert.False(declined.Success);
            // The single decline message is expected to join the transaction type, its state and
            // the gateway's message.
            Assert.Equal("Type: Purchase, State: gateway_processing_failed, Message: Unable to process the purchase transaction.", declined.ResponseMessages.Single());
        }
    }
}
