/*
 * Drives PaymentGatewayPayflowPro through one authorization's life against the fixture's StandIn.
 * The gateway is built directly from mocked settings, a TokenEx from the fixture and a new
 * HttpClientProvider. xUnit runs the constructor once per fact, so each fact gets a fresh gateway,
 * while the StandIn and its Transactions record are shared by every class in the "Payment
 * gateways" collection. The single fact chains its calls: the authorization's ResponseToken is the
 * key for the capture and then the void. Moving the void ahead of the capture would change what
 * the StandIn is asked to refuse.
 */
namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System.Linq;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.PaymentGateway.PayflowPro;
    using Moq;
    using PaymentGatewayStandIn;
    using Xunit;

    /// <summary>The "PayflowPro" gateway (062, with 056's settings and name-value helper), against the stand-in.</summary>
    [Collection("Payment gateways")]
    public class PayflowProTests
    {
        /// <summary>
        /// Kept so the fact can set the StandIn's approving mode and read the amount it recorded
        /// under each token.
        /// </summary>
        private readonly GatewayStandInFixture fixture;

        private readonly PaymentGatewayPayflowPro gateway;

        public PayflowProTests(GatewayStandInFixture fixture)
        {
            this.fixture = fixture;
            // A loose mock: only the four credentials below are set up, and any other virtual
            // member the gateway reads returns its type's default.
            var settings = new Mock<PayflowProSettings>();
            settings.Setup(o => o.User).Returns("api-user");
            settings.Setup(o => o.Vendor).Returns("vendor");
            settings.Setup(o => o.Partner).Returns("PayPal");
            settings.Setup(o => o.Password).Returns("api-pass");
            this.gateway = new PaymentGatewayPayflowPro(settings.Object, GatewayStandInFixture.TokenEx(), new HttpClientProvider());
        }

        [Fact]
        public void Authorization_ThenDelayedCapture_AreApproved_AndTheRejectMessagesNameTheResultCode()
        {
            // Set explicitly because another class in the collection may have left the shared
            // StandIn declining.
            this.fixture.StandIn.SetApproving(true);
            var authorization = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Authorization, "4111111111111111", 75.25m));
            Assert.True(authorization.Success);
            // The StandIn records the authorized amount under the token it handed back, so 75.25
            // here shows the amount arrived unchanged.
            Assert.Equal(75.25m, this.fixture.StandIn.Transactions[authorization.ResponseToken]);

            Assert.True(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Capture, "4111111111111111", 75.25m, authorization.ResponseToken)).Success);
            // The same token is voided after its capture, and the void is expected to be refused
            // with exactly one message led by the bracketed result code.
            var again = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Void, "4111111111111111", 75.25m, authorization.ResponseToken));
            Assert.False(again.Success);
            Assert.StartsWith("Result Code: [19]", again.ResponseMessages.Single());

            // DeclineCard is refused even with approving on, so this decline comes from the card
            // number and not from the mode.
            var declined = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Sale, GatewayStandIn.DeclineCard, 5m));
            Assert.False(declined.Success);
            Assert.StartsWith("Result Code: [12] Declined.", declined.ResponseMessages.Single());
        }
    }
}
