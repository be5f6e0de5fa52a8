/*
 * Tests PaymentGatewayVantivExpress, built fresh in each fact from the static Settings() and a
 * TokenEx, against the fixture's StandIn. The first fact follows one authorization: it is captured
 * once, refused on a second capture, then credited, each time by its ResponseToken with no card. A
 * DeclineCard sale then carries the message. The second fact stores a card under a customer
 * number, reads it back masked, pays a sale by its profile id alone and deletes it; the second
 * delete is expected to be refused.
 */
namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System.Linq;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.PaymentGateway.VantivExpress;
    using Moq;
    using PaymentGatewayStandIn;
    using Xunit;

    /// <summary>The "VantivExpress" gateway (062 over 060's clients) through its two SOAP services, against the stand-in.</summary>
    [Collection("Payment gateways")]
    public class VantivExpressTests
    {
        /// <summary>
        /// Kept to set the shared StandIn to approving and read its recorded amounts.
        /// </summary>
        private readonly GatewayStandInFixture fixture;

        public VantivExpressTests(GatewayStandInFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Public and static so PaymentGatewayChoiceTests registers the same settings. Both the
        /// transaction URL and the account URL point at one StandIn endpoint, with a
        /// TransactionTimeout of 30.
        /// </summary>
        public static VantivExpressSettings Settings() =>
            Mock.Of<VantivExpressSettings>(o => o.SandboxTransactionUrl == "http://127.0.0.1:18091/vantivexpress" && o.SandboxAccountUrl == "http://127.0.0.1:18091/vantivexpress" && o.TransactionTimeout == 30 && o.AccountId == "1000" && o.TerminalId == "0001");

        [Fact]
        public void Authorization_ThenCapture_AreApproved_AVoidOfItIsRefused_AndADeclineCarriesTheMessage()
        {
            this.fixture.StandIn.SetApproving(true);
            var gateway = new PaymentGatewayVantivExpress(Settings(), GatewayStandInFixture.TokenEx());
            var authorization = gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Authorization, "4111111111111111", 30.5m));
            Assert.True(authorization.Success, string.Join(";", authorization.ResponseMessages));
            Assert.Equal(30.5m, this.fixture.StandIn.Transactions[authorization.ResponseToken]);

            // No card number is passed: the capture names the authorization only by its
            // ResponseToken.
            Assert.True(gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Capture, null, 30.5m, authorization.ResponseToken)).Success);
            // A second capture of the same authorization is expected to be refused.
            Assert.False(gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Capture, null, 30.5m, authorization.ResponseToken)).Success);
            // A credit after the capture is expected to succeed.
            Assert.True(gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Credit, null, 30.5m, authorization.ResponseToken)).Success);

            var declined = gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Sale, GatewayStandIn.DeclineCard, 5m));
            Assert.False(declined.Success);
            Assert.Equal("Declined", declined.ResponseMessages.Single());
        }

        [Fact]
        public void StoredCard_IsReadMasked_PaysByItsAccount_AndIsDeleted()
        {
            this.fixture.StandIn.SetApproving(true);
            var gateway = new PaymentGatewayVantivExpress(Settings(), GatewayStandInFixture.TokenEx());
            var stored = gateway.StorePaymentProfile(new StorePaymentProfileParameter { CustomerNumber = "VEX-C1", CreditCard = GatewayStandInFixture.Card("4111111111111111"), BillToAddress = GatewayStandInFixture.Address() });
            Assert.True(stored.Success, string.Join(";", stored.ResponseMessages));
            // The customer number sent is expected back as CustomerProfileId.
            Assert.Equal("VEX-C1", stored.CustomerProfileId);

            var profile = gateway.GetStoredPaymentProfile(new GetStoredPaymentProfileParameter { PaymentProfileId = stored.PaymentProfileId });
            // Read back, the card is expected masked to "xxxx" plus its last four digits.
            Assert.Equal("xxxx1111", profile.PaymentProfile.MaskedCardNumber);

            var sale = GatewayStandInFixture.Payment(TransactionType.Sale, null, 12m);
            // CreditCard is cleared so the sale can only be paid through PaymentProfileId.
            sale.CreditCard = null;
            sale.PaymentProfileId = stored.PaymentProfileId;
            var paid = gateway.SubmitTransaction(sale);
            Assert.True(paid.Success, string.Join(";", paid.ResponseMessages));

            var remove = new RemoveStoredPaymentProfileParameter { PaymentProfileId = stored.PaymentProfileId };
            Assert.True(gateway.RemoveStoredPaymentProfile(remove).Success);
            // Deleting the same profile a second time is expected to fail.
            Assert.False(gateway.RemoveStoredPaymentProfile(remove).Success);
        }
    }
}
