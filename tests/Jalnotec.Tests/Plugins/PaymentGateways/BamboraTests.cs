namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System.Linq;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.PaymentGateway.Bambora;
    using Moq;
    using PaymentGatewayStandIn;
    using Xunit;

    /// <summary>The "Bambora" gateway (050) through its client, against the stand-in's Bambora API.</summary>
    [Collection("Payment gateways")]
    public class BamboraTests
    {
        private readonly GatewayStandInFixture fixture;

        private readonly PaymentGatewayBambora gateway;

        public BamboraTests(GatewayStandInFixture fixture)
        {
            this.fixture = fixture;
            // Only the four members set up below return chosen values; every other BamboraSettings
            // member gets Moq's default.
            var settings = new Mock<BamboraSettings>();
            settings.Setup(o => o.TestMode).Returns(true);
            settings.Setup(o => o.TestMerchantId).Returns("300200578");
            settings.Setup(o => o.TestPasscode).Returns("pay-pass");
            settings.Setup(o => o.UsePaymentGatewayVault).Returns(true);
            var tokenEx = GatewayStandInFixture.TokenEx();
            // The client and the gateway get the same settings object and the same
            // TokenExUtilities instance, so both work from one configuration.
            this.gateway = new PaymentGatewayBambora(new BamboraClient(new HttpClientProvider(), settings.Object, tokenEx), settings.Object, tokenEx);
        }

        [Fact]
        public void Authorization_ThenCapture_AreApproved_AndAnUnknownCaptureIsRefused()
        {
            this.fixture.StandIn.SetApproving(true);

            var authorization = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Authorization, "4111111111111111", 25.50m));
            Assert.True(authorization.Success, string.Join(";", authorization.ResponseMessages));
            Assert.Equal(25.50m, this.fixture.StandIn.Transactions[authorization.ResponseNumber]);

            var capture = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Capture, "4111111111111111", 25.50m, authorization.ResponseNumber));
            Assert.True(capture.Success);
            // A capture must come back with its own transaction number instead of echoing the
            // authorization's.
            Assert.NotEqual(authorization.ResponseNumber, capture.ResponseNumber);

            var again = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Capture, "4111111111111111", 25.50m, authorization.ResponseNumber));
            Assert.False(again.Success);
            Assert.StartsWith("Invalid transaction id", again.ResponseMessages.Single());
        }

        [Fact]
        public void DeclinedCard_AndAnUnsetStandIn_AreRefusedWithTheGatewaysMessage()
        {
            this.fixture.StandIn.SetApproving(true);
            // The DeclineCard number is refused even while approving is on, so the message checked
            // below comes from the card and not from the flag.
            var declined = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Sale, GatewayStandIn.DeclineCard, 10m));
            // Switching approval off only after the declined call keeps the two refusals apart, so
            // the order of these calls matters.
            this.fixture.StandIn.SetApproving(false);
            var unpaid = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Sale, "4111111111111111", 10m));

            Assert.False(declined.Success);
            Assert.Equal("DECLINE", declined.ResponseMessages.Single());
            Assert.False(unpaid.Success);
        }

        [Fact]
        public void StoredCard_IsStoredRead_AndRemovedOnce()
        {
            this.fixture.StandIn.SetApproving(true);
            var stored = this.gateway.StorePaymentProfile(new StorePaymentProfileParameter { CreditCard = GatewayStandInFixture.Card("4111111111111111"), BillToAddress = GatewayStandInFixture.Address() });
            Assert.True(stored.Success);

            var read = this.gateway.GetStoredPaymentProfile(new GetStoredPaymentProfileParameter { PaymentProfileId = stored.PaymentProfileId });
            Assert.True(read.Success);
            // The stored profile reads back with the card type code and with the billing postal
            // code taken from Address().
            Assert.Equal("VI", read.PaymentProfile.CardType);
            Assert.Equal("55401", read.PaymentProfile.PostalCode);

            Assert.True(this.gateway.RemoveStoredPaymentProfile(new RemoveStoredPaymentProfileParameter { PaymentProfileId = stored.PaymentProfileId }).Success);
            // The second removal of the same profile id must fail, which proves the first removal
            // really deleted it.
            var removedAgain = this.gateway.RemoveStoredPaymentProfile(new RemoveStoredPaymentProfileParameter { PaymentProfileId = stored.PaymentProfileId });
            Assert.False(removedAgain.Success);
            Assert.Equal("Customer code does not exist", removedAgain.ResponseMessages.First());
        }
    }
}
