namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.PaymentGateway.CyberSource;
    using Moq;
    using PaymentGatewayStandIn;
    using Xunit;

    /// <summary>The "CyberSource" gateway (062) through its SOAP client, against the stand-in's transaction processor.</summary>
    [Collection("Payment gateways")]
    public class CyberSourceTests
    {
        private readonly GatewayStandInFixture fixture;

        private readonly PaymentGatewayCyberSource gateway;

        public CyberSourceTests(GatewayStandInFixture fixture)
        {
            this.fixture = fixture;
            var settings = new Mock<CyberSourceSettings>();
            settings.Setup(o => o.MerchantId).Returns("merchant");
            settings.Setup(o => o.TransactionKey).Returns("transaction-key");
            // xUnit creates a new test-class instance for every test, so each test gets a fresh
            // gateway built here.
            this.gateway = new PaymentGatewayCyberSource(settings.Object, GatewayStandInFixture.TokenEx(), Mock.Of<IUnitOfWorkFactory>());
        }

        [Fact]
        public void Authorization_ThenCapture_AreAccepted_AndADeclineNamesTheReasonCode()
        {
            this.fixture.StandIn.SetApproving(true);
            var authorization = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Authorization, "4111111111111111", 30.5m));
            Assert.True(authorization.Success);
            Assert.Equal(30.5m, this.fixture.StandIn.Transactions[authorization.ResponseNumber]);

            Assert.True(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Capture, "4111111111111111", 30.5m, authorization.ResponseNumber)).Success);
            var again = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Void, "4111111111111111", 30.5m, authorization.ResponseNumber));
            // The void after the capture is refused, and its message has the form "Reason Code:
            // [code] text".
            Assert.Equal("Reason Code: [242] There is no Valid Authorization for the Requested Capture", again.ResponseMessages.Single());
            // A credit of the full captured 30.5 still succeeds against the same request number.
            Assert.True(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Credit, "4111111111111111", 30.5m, authorization.ResponseNumber)).Success);

            var declined = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Sale, GatewayStandIn.DeclineCard, 5m));
            Assert.False(declined.Success);
            Assert.Equal("Reason Code: [203] Card Declined", declined.ResponseMessages.Single());
        }

        [Fact]
        public void StoredCard_IsASubscription_ReadMasked_PaysASale_AndIsDeleted()
        {
            this.fixture.StandIn.SetApproving(true);
            // This store call passes a currency code along with the card and the billing address.
            var stored = this.gateway.StorePaymentProfile(new StorePaymentProfileParameter { CustomerNumber = "C100", CreditCard = GatewayStandInFixture.Card("4111111111111111"), BillToAddress = GatewayStandInFixture.Address(), CurrencyCode = "USD" });
            Assert.True(stored.Success);

            var profile = this.gateway.GetStoredPaymentProfile(new GetStoredPaymentProfileParameter { CustomerNumber = "C100", PaymentProfileId = stored.PaymentProfileId });
            // The read-back mask keeps the first six and the last four digits, so 4111111111111111
            // becomes 411111XXXXXX1111.
            Assert.Equal("411111XXXXXX1111", profile.PaymentProfile.MaskedCardNumber);

            var sale = GatewayStandInFixture.Payment(TransactionType.Sale, null, 12m);
            // With a null card number, the sale's card comes only from the stored profile id.
            sale.PaymentProfileId = stored.PaymentProfileId;
            Assert.True(this.gateway.SubmitTransaction(sale).Success);

            var remove = new RemoveStoredPaymentProfileParameter { CustomerNumber = "C100", PaymentProfileId = stored.PaymentProfileId };
            Assert.True(this.gateway.RemoveStoredPaymentProfile(remove).Success);
            // A second delete of the same profile must fail.
            Assert.False(this.gateway.RemoveStoredPaymentProfile(remove).Success);
        }
    }
}
