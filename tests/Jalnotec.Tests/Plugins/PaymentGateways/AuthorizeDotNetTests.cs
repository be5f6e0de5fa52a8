/*
 * Tests PaymentGatewayAuthorizeDotNet and its AuthorizeDotNetClient against the GatewayStandIn
 * held by GatewayStandInFixture, shared with the other classes in the "Payment gateways"
 * collection. The constructor builds a gateway with an API login, a transaction key and
 * tokenization turned on; the third test builds a second gateway without the key. Transactions
 * chain through tokens: an authorization's ResponseToken feeds capture, void and credit, and a
 * stored profile's ids feed a sale and its removal.
 */
namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System.Linq;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.PaymentGateway.AuthorizeDotNet;
    using Moq;
    using PaymentGatewayStandIn;
    using Xunit;

    /// <summary>The "AuthorizeDotNet" gateway (062) through its XML client, against the stand-in's Authorize.Net API.</summary>
    [Collection("Payment gateways")]
    public class AuthorizeDotNetTests
    {
        private readonly GatewayStandInFixture fixture;

        private readonly PaymentGatewayAuthorizeDotNet gateway;

        public AuthorizeDotNetTests(GatewayStandInFixture fixture)
        {
            this.fixture = fixture;
            // Only MerchantId, TransactionKey and PaymentTokenizationEnabled are set up; the rest
            // keep the mock's defaults.
            var settings = new Mock<AuthorizeDotNetSettings>();
            settings.Setup(o => o.MerchantId).Returns("api-login");
            settings.Setup(o => o.TransactionKey).Returns("transaction-key");
            settings.Setup(o => o.PaymentTokenizationEnabled).Returns(true);
            var tokenEx = GatewayStandInFixture.TokenEx();
            this.gateway = new PaymentGatewayAuthorizeDotNet(settings.Object, tokenEx, Mock.Of<IHttpContextAccessor>(), new AuthorizeDotNetClient(settings.Object, tokenEx, new HttpClientProvider()));
        }

        [Fact]
        public void Authorization_ThenPriorAuthCapture_AreApproved_AndADeclineCarriesTheResponseCode()
        {
            this.fixture.StandIn.SetApproving(true);
            var authorization = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Authorization, "4111111111111111", 42.10m));
            Assert.True(authorization.Success);
            Assert.Equal(42.10m, this.fixture.StandIn.Transactions[authorization.ResponseToken]);

            Assert.True(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Capture, "4111111111111111", 42.10m, authorization.ResponseToken)).Success);
            // A void after the capture comes back as an unsuccessful result rather than an
            // exception.
            Assert.False(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Void, "4111111111111111", 42.10m, authorization.ResponseToken)).Success);
            // A credit against the same token still succeeds after the failed void.
            Assert.True(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Credit, "4111111111111111", 42.10m, authorization.ResponseToken)).Success);

            var declined = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Sale, GatewayStandIn.DeclineCard, 5m));
            Assert.False(declined.Success);
            // The expected message joins the gateway's response code and text; the double space
            // after "Detailed message:" is part of it.
            Assert.Equal("Response Code: [2] This transaction has been declined. Detailed message:  The transaction was unsuccessful. This transaction has been declined.", declined.ResponseMessages.Single());
        }

        [Fact]
        public void StoredCard_IsKeptOnANewCustomerProfile_PaysASale_AndIsRemoved()
        {
            this.fixture.StandIn.SetApproving(true);
            // Storing creates a new customer profile for C100 and returns both CustomerProfileId
            // and PaymentProfileId, which every later call uses.
            var stored = this.gateway.StorePaymentProfile(new StorePaymentProfileParameter { CustomerNumber = "C100", CreditCard = GatewayStandInFixture.Card("4111111111111111"), BillToAddress = GatewayStandInFixture.Address(), CurrencyCode = "USD" });
            Assert.True(stored.Success);

            var profile = this.gateway.GetStoredPaymentProfile(new GetStoredPaymentProfileParameter { CustomerProfileId = stored.CustomerProfileId, PaymentProfileId = stored.PaymentProfileId });
            // Only the last four digits of 4111111111111111 show, after XXXX.
            Assert.Equal("XXXX1111", profile.PaymentProfile.MaskedCardNumber);

            // The card number is null: the sale is paid through the stored profile ids set below.
            var sale = GatewayStandInFixture.Payment(TransactionType.Sale, null, 12m);
            sale.CustomerProfileId = stored.CustomerProfileId;
            sale.PaymentProfileId = stored.PaymentProfileId;
            Assert.True(this.gateway.SubmitTransaction(sale).Success);

            var remove = new RemoveStoredPaymentProfileParameter { CustomerProfileId = stored.CustomerProfileId, PaymentProfileId = stored.PaymentProfileId };
            Assert.True(this.gateway.RemoveStoredPaymentProfile(remove).Success);
            // Removing the same profile a second time fails, since it is already gone.
            Assert.False(this.gateway.RemoveStoredPaymentProfile(remove).Success);
        }

        [Fact]
        public void ACardTheGatewayRejects_IsNotStored_AndASaleWithoutTheTransactionKey_FailsWithTheGatewaysMessage()
        {
            this.fixture.StandIn.SetApproving(true);
            // The gateway rejects the four-digit card "4111", so the store call fails.
            var rejected = this.gateway.StorePaymentProfile(new StorePaymentProfileParameter { CustomerNumber = "C101", CreditCard = GatewayStandInFixture.Card("4111"), BillToAddress = GatewayStandInFixture.Address(), CurrencyCode = "USD" });
            Assert.False(rejected.Success);

            // Only MerchantId is set up, leaving TransactionKey and PaymentTokenizationEnabled at
            // the mock's defaults.
            var settings = Mock.Of<AuthorizeDotNetSettings>(o => o.MerchantId == "api-login");
            var tokenEx = GatewayStandInFixture.TokenEx();
            var unconfigured = new PaymentGatewayAuthorizeDotNet(settings, tokenEx, Mock.Of<IHttpContextAccessor>(), new AuthorizeDotNetClient(settings, tokenEx, new HttpClientProvider()));
            var sale = unconfigured.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Sale, "4111111111111111", 5m));
            Assert.False(sale.Success);
            // The gateway's authentication failure text reaches the single response message.
            Assert.Contains("User authentication failed", sale.ResponseMessages.Single());
        }
    }
}
