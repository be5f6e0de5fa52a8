/*
 * Runs the gateway class through an authorization, capture, void, credit and declined sale against
 * a transaction server that a shared xUnit collection fixture hosts. The constructor builds the
 * gateway from partly mocked settings, so only the connection values are replaced and every other
 * setting keeps its real behaviour. The single test must make its calls in this order: capture,
 * void and credit all reuse the token the authorization returned, and each depends on the state
 * the server recorded for that token.
 */
namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System.Linq;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.PaymentGateway.Vantiv;
    using Moq;
    using PaymentGatewayStandIn;
    using Xunit;

    /// <summary>The "Vantiv" gateway (062) through its Litle online client, against the stand-in at its sandbox URL setting.</summary>
    [Collection("Payment gateways")]
    public class VantivTests
    {
        /// <summary>
        /// The fixture is shared by every class in the "Payment gateways" collection, so other
        /// tests can change the server's approving flag and transaction list; the test sets the
        /// flag itself before relying on it.
        /// </summary>
        private readonly GatewayStandInFixture fixture;

        private readonly PaymentGatewayVantiv gateway;

        public VantivTests(GatewayStandInFixture fixture)
        {
            this.fixture = fixture;
            // CallBase lets every property that is not set up fall through to the real settings
            // class, and Moq can replace only virtual members.
            var settings = new Mock<VantivSettings> { CallBase = true };
            settings.Setup(o => o.SandboxUrl).Returns("http://127.0.0.1:18091/vantiv");
            settings.Setup(o => o.ConnectionUsername).Returns("user");
            settings.Setup(o => o.ConnectionPassword).Returns("password");
            settings.Setup(o => o.MerchantId).Returns("1000");
            settings.Setup(o => o.ReportGroup).Returns("Web");
            this.gateway = new PaymentGatewayVantiv(settings.Object, GatewayStandInFixture.TokenEx());
        }

        [Fact]
        public void Authorization_ThenCapture_AreApproved_AndADeclineCarriesTheProcessorMessage()
        {
            this.fixture.StandIn.SetApproving(true);
            var authorization = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Authorization, "4111111111111111", 64.99m));
            Assert.True(authorization.Success);
            // The server records each transaction under the token it returned, so this checks that
            // the authorized amount reached it unchanged.
            Assert.Equal(64.99m, this.fixture.StandIn.Transactions[authorization.ResponseToken]);

            Assert.True(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Capture, "4111111111111111", 64.99m, authorization.ResponseToken)).Success);
            var again = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Void, "4111111111111111", 64.99m, authorization.ResponseToken));
            // After the capture, a void on the same token is refused, and the processor's text
            // comes back as the one and only response message.
            Assert.Equal("Transaction Not Voided - Already Settled", again.ResponseMessages.Single());
            Assert.True(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Credit, "4111111111111111", 64.99m, authorization.ResponseToken)).Success);

            // DeclineCard is declined even though the approving flag is still true, so the test
            // relies on the card number alone.
            var declined = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Sale, GatewayStandIn.DeclineCard, 5m));
            Assert.False(declined.Success);
            Assert.Equal("Insufficient Funds", declined.ResponseMessages.Single());
        }
    }
}
