namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System.Linq;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.PaymentGateway.EBizCharge;
    using Moq;
    using PaymentGatewayStandIn;
    using Xunit;

    /// <summary>The "EBizCharge" gateway (062 over 052's client) through its SOAP service, against the stand-in.</summary>
    [Collection("Payment gateways")]
    public class EBizChargeTests
    {
        private readonly GatewayStandInFixture fixture;

        public EBizChargeTests(GatewayStandInFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Each call builds a fresh gateway, and the vault flag is the only setting that differs
        /// between the two tests.
        /// </summary>
        private static PaymentGatewayEBizCharge Gateway(bool vault) =>
            new PaymentGatewayEBizCharge(GatewayStandInFixture.TokenEx(), Mock.Of<EBizChargeSettings>(o => o.UserId == "user" && o.SecurityId == "security-id" && o.UsePaymentVault == vault));

        [Fact]
        public void Authorization_ThenCapture_AreApproved_AVoidOfItIsRefused_AndADeclineCarriesTheError()
        {
            this.fixture.StandIn.SetApproving(true);
            var gateway = Gateway(false);
            var authorization = gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Authorization, "4111111111111111", 30.5m));
            Assert.True(authorization.Success, string.Join(";", authorization.ResponseMessages));
            Assert.Equal(30.5m, this.fixture.StandIn.Transactions[authorization.ResponseToken]);

            // Capture, void and credit all pass a null card number, so they reach the original
            // only through the authorization's token.
            Assert.True(gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Capture, null, 30.5m, authorization.ResponseToken)).Success);
            // A void after the capture is expected to fail, while the credit that follows still
            // succeeds.
            Assert.False(gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Void, null, 30.5m, authorization.ResponseToken)).Success);
            Assert.True(gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Credit, null, 30.5m, authorization.ResponseToken)).Success);

            var declined = gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Sale, GatewayStandIn.DeclineCard, 5m));
            Assert.False(declined.Success);
            Assert.Equal("Card Declined", declined.ResponseMessages.Single());
        }

        [Fact]
        public void StoredCard_MakesTheCustomer_IsReadMasked_PaysThroughTheVault_AndIsDeleted()
        {
            this.fixture.StandIn.SetApproving(true);
            var gateway = Gateway(true);
            var stored = gateway.StorePaymentProfile(new StorePaymentProfileParameter { CustomerNumber = "EBIZ-C1", CreditCard = GatewayStandInFixture.Card("4111111111111111"), BillToAddress = GatewayStandInFixture.Address() });
            Assert.True(stored.Success, string.Join(";", stored.ResponseMessages));

            var profile = gateway.GetStoredPaymentProfile(new GetStoredPaymentProfileParameter { CustomerNumber = "EBIZ-C1", PaymentProfileId = stored.PaymentProfileId });
            // Only the last four digits are shown; the first twelve become X.
            Assert.Equal("XXXXXXXXXXXX1111", profile.PaymentProfile.MaskedCardNumber);
            Assert.Equal(stored.PaymentProfileId, profile.PaymentProfile.PaymentProfileId);

            var sale = GatewayStandInFixture.Payment(TransactionType.Sale, "4111111111111111", 12m);
            // This sale still carries a full card number but names the stored customer, and with
            // the vault on the payment is tied to that customer.
            sale.CustomerNumber = "EBIZ-C1";
            var paid = gateway.SubmitTransaction(sale);
            Assert.True(paid.Success, string.Join(";", paid.ResponseMessages));
            // The payment's gateway profile id must equal the customer profile id returned by the
            // store call.
            Assert.Equal(stored.CustomerProfileId, paid.GatewayProfileId);

            var remove = new RemoveStoredPaymentProfileParameter { CustomerNumber = "EBIZ-C1", PaymentProfileId = stored.PaymentProfileId };
            Assert.True(gateway.RemoveStoredPaymentProfile(remove).Success);
            // A second removal of the same profile must fail.
            Assert.False(gateway.RemoveStoredPaymentProfile(remove).Success);
        }
    }
}
