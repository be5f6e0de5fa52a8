/*
 * Exercises PaymentGatewayPaystand and its PaystandClient, both built from the same mocked
 * settings, against the fixture's StandIn. Card numbers here are tokens such as "tok_4111": a sale
 * on one is expected to return that token as GatewayToken. Refunds name the sale by its
 * ResponseToken and are checked against the amount the sale paid.
 */
namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System.Linq;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.PaymentGateway.Paystand;
    using Moq;
    using PaymentGatewayStandIn;
    using Xunit;

    /// <summary>The "Paystand" gateway (062) through its client, against the stand-in's Paystand API.</summary>
    [Collection("Payment gateways")]
    public class PaystandTests
    {
        /// <summary>
        /// Kept to set the shared StandIn to approving at the start of the fact.
        /// </summary>
        private readonly GatewayStandInFixture fixture;

        private readonly PaymentGatewayPaystand gateway;

        public PaystandTests(GatewayStandInFixture fixture)
        {
            this.fixture = fixture;
            var settings = new Mock<PaystandSettings>();
            settings.Setup(o => o.ClientId).Returns("client");
            settings.Setup(o => o.ClientSecret).Returns("secret");
            settings.Setup(o => o.CustomerId).Returns("customer");
            // The gateway and its client get the same settings object, so both send the same
            // client id, secret and customer.
            this.gateway = new PaymentGatewayPaystand(settings.Object, new PaystandClient(settings.Object, new HttpClientProvider()));
        }

        [Fact]
        public void SaleOnAToken_ThenARefundWithinIt_AreApproved_AndADeclineCarriesTheErrorsDetails()
        {
            this.fixture.StandIn.SetApproving(true);
            var sale = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Sale, "tok_4111", 50m));
            Assert.True(sale.Success);
            // The token the sale was paid with is expected back unchanged as GatewayToken.
            Assert.Equal("tok_4111", sale.GatewayToken);

            Assert.True(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Credit, "tok_4111", 20m, sale.ResponseToken)).Success);
            // Example: the 20 refund of the 50 sale is expected to pass. This further 40 would
            // bring refunds to 60, past the 50 paid, and is expected to be refused.
            var tooMuch = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Credit, "tok_4111", 40m, sale.ResponseToken));
            Assert.False(tooMuch.Success);

            // DeclineCard is refused even with approving on; its single message joins a prefix
            // with the error's details.
            var declined = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Sale, GatewayStandIn.DeclineCard, 50m));
            Assert.False(declined.Success);
            Assert.Equal("Payment declined: The card was declined by the issuer.", declined.ResponseMessages.Single());
        }
    }
}
