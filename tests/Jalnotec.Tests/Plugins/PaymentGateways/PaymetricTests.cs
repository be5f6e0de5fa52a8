/*
 * Runs PaymentGatewayPaymetric, constructed from mocked settings alone, through authorization,
 * capture, a refused void and a declined sale against the fixture's StandIn. The authorization's
 * ResponseToken links the later calls. The StandIn's Transactions dictionary, shared across the
 * collection, confirms the amount that reached it. The fact depends on this order: the void is
 * expected to fail because it follows the capture of the same token.
 */
namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System.Linq;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.PaymentGateway.Paymetric;
    using Moq;
    using PaymentGatewayStandIn;
    using Xunit;

    /// <summary>The "Paymetric" gateway (057) through its XiPay SOAP client, against the stand-in.</summary>
    [Collection("Payment gateways")]
    public class PaymetricTests
    {
        private readonly GatewayStandInFixture fixture;

        private readonly PaymentGatewayPaymetric gateway;

        public PaymetricTests(GatewayStandInFixture fixture)
        {
            this.fixture = fixture;
            // CallBase false, which is also Moq's default, keeps unset virtual members at their
            // default values instead of running PaymetricSettings' own getters.
            var settings = new Mock<PaymetricSettings> { CallBase = false };
            settings.Setup(o => o.MerchantId).Returns("M100");
            settings.Setup(o => o.Username).Returns("xipay-user");
            settings.Setup(o => o.Password).Returns("xipay-pass");
            settings.Setup(o => o.ExpirationDateFormat).Returns("MM/YY");
            this.gateway = new PaymentGatewayPaymetric(settings.Object);
        }

        [Fact]
        public void Authorization_ThenCapture_AreApproved_AndADeclineCarriesTheMessage()
        {
            this.fixture.StandIn.SetApproving(true);
            var authorization = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Authorization, "4111111111111111", 12.34m));
            // The response messages are joined into the failure text, so a refused authorization
            // reports its reason in the test output.
            Assert.True(authorization.Success, string.Join(";", authorization.ResponseMessages));
            Assert.Equal(12.34m, this.fixture.StandIn.Transactions[authorization.ResponseToken]);
            Assert.Equal("1 Main St", authorization.Properties["AddressLine1"]);

            Assert.True(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Capture, "4111111111111111", 12.34m, authorization.ResponseToken)).Success);
            // A void of the token already captured is expected to be refused.
            Assert.False(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Void, "4111111111111111", 12.34m, authorization.ResponseToken)).Success);

            var declined = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Sale, GatewayStandIn.DeclineCard, 5m));
            Assert.False(declined.Success);
            // A decline is expected to yield exactly one message, the text followed by a code in
            // parentheses.
            Assert.Equal("Declined (-100)", declined.ResponseMessages.Single());
        }
    }
}
