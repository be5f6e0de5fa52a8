namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System.Linq;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.PaymentGateway.Evo;
    using Jalnotec.PaymentGateway.Evo.Service;
    using Moq;
    using PaymentGatewayStandIn;
    using Xunit;

    /// <summary>The "Evo" gateway (062) through its client, against the stand-in's Evo API.</summary>
    [Collection("Payment gateways")]
    public class EvoTests
    {
        private readonly GatewayStandInFixture fixture;

        private readonly PaymentGatewayEvo gateway;

        public EvoTests(GatewayStandInFixture fixture)
        {
            this.fixture = fixture;
            var settings = new Mock<EvoSettings>();
            settings.Setup(o => o.DeviceId).Returns("device:1");
            settings.Setup(o => o.DevicePassword).Returns("device-pass");
            settings.Setup(o => o.GatewayName).Returns("EVO US_CC");
            var tokenEx = GatewayStandInFixture.TokenEx();
            // The gateway and the client share one TokenExUtilities and one settings object.
            this.gateway = new PaymentGatewayEvo(tokenEx, settings.Object, new EvoClient(new HttpClientProvider(), tokenEx, settings.Object));
        }

        [Fact]
        public void Book_ThenPartialShipAndCredit_AreApproved_WhileTheStandInIsUnsetTheyAreDenied()
        {
            // Approval is switched off explicitly first, because the fixture is shared and an
            // earlier test may have left it on.
            this.fixture.StandIn.SetApproving(false);
            var unpaid = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Authorization, "4111111111111111", 30m));
            Assert.False(unpaid.Success);
            Assert.Equal("Declined", unpaid.ResponseMessages.Single());

            this.fixture.StandIn.SetApproving(true);
            var book = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Authorization, "4111111111111111", 30m));
            Assert.True(book.Success);
            // Capturing 20 of the 30 authorized is accepted, but a second capture of 20 against
            // the same token is refused.
            Assert.True(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Capture, "4111111111111111", 20m, book.ResponseToken)).Success);
            Assert.False(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Capture, "4111111111111111", 20m, book.ResponseToken)).Success);
            // A credit of 20 against the captured token is approved.
            Assert.True(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Credit, "4111111111111111", 20m, book.ResponseToken)).Success);
        }
    }
}
