/*
 * Runs PaymentGatewayPaywareConnect through a pre-authorization, its completion, a refused void
 * and a declined sale against the fixture's StandIn. The gateway and its XML client share one
 * TokenEx from the fixture. The authorization's ResponseToken carries the later calls to the same
 * transaction. The StandIn's shared Transactions record shows the amount it received.
 */
namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System.Linq;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.PaymentGateway.PaywareConnect;
    using Jalnotec.PaymentGateway.PaywareConnect.PaywareConnectService;
    using Moq;
    using PaymentGatewayStandIn;
    using Xunit;

    /// <summary>The "PaywareConnect" gateway (062) through its XML client, against the stand-in.</summary>
    [Collection("Payment gateways")]
    public class PaywareConnectTests
    {
        /// <summary>
        /// Kept to switch the StandIn's approving mode and read its recorded amounts.
        /// </summary>
        private readonly GatewayStandInFixture fixture;

        private readonly PaymentGatewayPaywareConnect gateway;

        public PaywareConnectTests(GatewayStandInFixture fixture)
        {
            this.fixture = fixture;
            var settings = new Mock<PaywareConnectSettings>();
            settings.Setup(o => o.ClientId).Returns("100010001");
            settings.Setup(o => o.UserId).Returns("api-user");
            settings.Setup(o => o.UserPassword).Returns("api-pass");
            // One TokenEx instance is handed to both the client and the gateway, so card tokens
            // the one produces are the ones the other sees.
            var tokenEx = GatewayStandInFixture.TokenEx();
            this.gateway = new PaymentGatewayPaywareConnect(new PaywareConnectClient(new HttpClientProvider(), tokenEx), settings.Object, tokenEx);
        }

        [Fact]
        public void PreAuth_ThenCompletion_AreApproved_AndADeclineCarriesTheResponseText()
        {
            this.fixture.StandIn.SetApproving(true);
            var authorization = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Authorization, "4111111111111111", 12.34m));
            Assert.True(authorization.Success);
            // 12.34 recorded under the returned token shows the pre-authorization amount arrived
            // unchanged.
            Assert.Equal(12.34m, this.fixture.StandIn.Transactions[authorization.ResponseToken]);

            Assert.True(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Capture, "4111111111111111", 12.34m, authorization.ResponseToken)).Success);
            // Voiding the token after its completion is expected to be refused.
            var again = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Void, "4111111111111111", 12.34m, authorization.ResponseToken));
            Assert.False(again.Success);

            var declined = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Sale, GatewayStandIn.DeclineCard, 5m));
            Assert.False(declined.Success);
            // A decline is expected to yield exactly one message, the response text as sent.
            Assert.Equal("DECLINED", declined.ResponseMessages.Single());
        }
    }
}
