namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.PaymentGateway.Cenpos;
    using Moq;
    using PaymentGatewayStandIn;
    using Xunit;

    /// <summary>The "Cenpos" gateway (062) through its transactional and token SOAP services, against the stand-in.</summary>
    [Collection("Payment gateways")]
    public class CenposTests
    {
        private readonly GatewayStandInFixture fixture;

        public CenposTests(GatewayStandInFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Mock.Of with a predicate builds settings whose listed members return these values, with
        /// TestMode and PaymentTokenizationEnabled true; every other member returns Moq's default.
        /// </summary>
        public static CenposSettings Settings() =>
            Mock.Of<CenposSettings>(o => o.MerchantId == 400 && o.UserId == "user" && o.Password == "secret" && o.TestMode && o.PaymentTokenizationEnabled);

        private static PaymentGatewayCenpos Gateway() =>
            new PaymentGatewayCenpos(Settings(), GatewayStandInFixture.TokenEx(), Mock.Of<IUnitOfWorkFactory>(), Mock.Of<TaxesSettings>());

        [Fact]
        public void Authorization_ThenCapture_AreApproved_AVoidOfItIsRefused_AndADeclineCarriesTheMessage()
        {
            this.fixture.StandIn.SetApproving(true);
            var gateway = Gateway();
            var authorization = gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Authorization, "4111111111111111", 30.5m));
            Assert.True(authorization.Success, string.Join(";", authorization.ResponseMessages));
            Assert.Equal(30.5m, this.fixture.StandIn.Transactions[authorization.ResponseToken]);
            // The response number is the token with a C prefix; for example, a token 123 gives the
            // response number C123.
            Assert.Equal("C" + authorization.ResponseToken, authorization.ResponseNumber);

            // The capture passes a null card number and relies only on the token as the original
            // request.
            Assert.True(gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Capture, null, 30.5m, authorization.ResponseToken)).Success);
            // A void of an authorization that has already been captured is expected to fail.
            Assert.False(gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Void, "4111111111111111", 30.5m, authorization.ResponseToken)).Success);
            // A credit against the same captured token still succeeds, so the refusal above is
            // specific to the void.
            Assert.True(gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Credit, null, 30.5m, authorization.ResponseToken)).Success);

            var declined = gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Sale, GatewayStandIn.DeclineCard, 5m));
            Assert.False(declined.Success);
            // Only the prefix is fixed; the reference that follows it can differ from call to
            // call.
            Assert.StartsWith("Transaction Failed: DECLINED Reference: ", declined.ResponseMessages.Single());
        }

        [Fact]
        public void StoredCard_IsATokenOfTheCustomer_PaysAsARecurringSale_AndIsDeleted()
        {
            this.fixture.StandIn.SetApproving(true);
            var gateway = Gateway();
            var stored = gateway.StorePaymentProfile(new StorePaymentProfileParameter { CustomerNumber = "CENPOS-C1", CreditCard = GatewayStandInFixture.Card("4111111111111111"), BillToAddress = GatewayStandInFixture.Address() });
            Assert.True(stored.Success, string.Join(";", stored.ResponseMessages));
            // MaskedCardNumber holds only the last four digits, which are 1111 for this card.
            Assert.Equal("1111", stored.MaskedCardNumber);

            var profile = gateway.GetStoredPaymentProfile(new GetStoredPaymentProfileParameter { CustomerNumber = "CENPOS-C1", PaymentProfileId = stored.PaymentProfileId });
            Assert.Equal("55401", profile.PaymentProfile.PostalCode);

            var sale = GatewayStandInFixture.Payment(TransactionType.Sale, null, 12m);
            // The sale has no card number, so the stored profile id alone must identify the card.
            sale.PaymentProfileId = stored.PaymentProfileId;
            Assert.True(gateway.SubmitTransaction(sale).Success);

            var remove = new RemoveStoredPaymentProfileParameter { CustomerNumber = "CENPOS-C1", PaymentProfileId = stored.PaymentProfileId };
            Assert.True(gateway.RemoveStoredPaymentProfile(remove).Success);
            // The second removal fails, and the same sale that succeeded above is then refused,
            // which proves the token is gone.
            Assert.False(gateway.RemoveStoredPaymentProfile(remove).Success);
            Assert.False(gateway.SubmitTransaction(sale).Success);
        }
    }
}
