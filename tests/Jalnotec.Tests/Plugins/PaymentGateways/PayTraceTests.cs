/*
 * Tests PaymentGatewayPayTrace through a real PayTraceApiClient over HTTP against the shared
 * GatewayStandIn, with username, password and the vault flag as the mocked settings. One test
 * authorizes, voids, shows that capturing the voided authorization fails, and checks the decline
 * message. The other stores a card in the vault under the customer number, reads it back masked,
 * and removes it twice. Follow-ups pass the authorization's ResponseToken as the original request.
 * Gateway messages come back as a code in parentheses followed by text.
 */
namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System.Linq;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.PaymentGateway.PayTrace;
    using Moq;
    using PaymentGatewayStandIn;
    using Xunit;

    /// <summary>The "PayTrace" gateway (062) through its API client, against the stand-in's PayTrace API.</summary>
    [Collection("Payment gateways")]
    public class PayTraceTests
    {
        private readonly GatewayStandInFixture fixture;

        private readonly PaymentGatewayPayTrace gateway;

        public PayTraceTests(GatewayStandInFixture fixture)
        {
            this.fixture = fixture;
            var settings = new Mock<PayTraceSettings>();
            settings.Setup(o => o.Username).Returns("api-user");
            settings.Setup(o => o.Password).Returns("api-pass");
            settings.Setup(o => o.UsePaymentVault).Returns(true);
            var tokenEx = GatewayStandInFixture.TokenEx();
            // The gateway and the client share one TokenExUtilities and the same settings object.
            this.gateway = new PaymentGatewayPayTrace(tokenEx, new PayTraceApiClient(new HttpClientProvider(), tokenEx, settings.Object), settings.Object);
        }

        [Fact]
        public void Authorization_ThenVoid_AreApproved_AndADeclineCarriesTheGatewaysMessage()
        {
            this.fixture.StandIn.SetApproving(true);
            var authorization = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Authorization, "4111111111111111", 40m));
            Assert.True(authorization.Success);
            // Only the TAS prefix of the response number is fixed.
            Assert.StartsWith("TAS", authorization.ResponseNumber);

            var voided = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Void, "4111111111111111", 40m, authorization.ResponseToken));
            Assert.True(voided.Success);
            Assert.Equal("(109) Your transaction was successfully voided.", voided.ResponseMessages.Single());
            // Once voided, the authorization can no longer be captured.
            Assert.False(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Capture, "4111111111111111", 40m, authorization.ResponseToken)).Success);

            var declined = this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Sale, GatewayStandIn.DeclineCard, 40m));
            Assert.False(declined.Success);
            Assert.Equal("(102) Your transaction was not approved.", declined.ResponseMessages.Single());
        }

        [Fact]
        public void StoredCard_IsKeptUnderTheCustomerNumber_ReadBack_AndRemoved()
        {
            this.fixture.StandIn.SetApproving(true);
            // This test stores a differently numbered card, so the masked read below ends in its
            // last four digits, 5454.
            var stored = this.gateway.StorePaymentProfile(new StorePaymentProfileParameter { CustomerNumber = "C100", CurrencyCode = "USD", CreditCard = GatewayStandInFixture.Card("5454545454545454"), BillToAddress = GatewayStandInFixture.Address() });
            Assert.True(stored.Success);
            // The customer profile id returned is the customer number itself.
            Assert.Equal("C100", stored.CustomerProfileId);

            // The read and remove calls address the profile by CustomerProfileId C100 rather than
            // by CustomerNumber.
            var read = this.gateway.GetStoredPaymentProfile(new GetStoredPaymentProfileParameter { CustomerProfileId = "C100", PaymentProfileId = stored.PaymentProfileId });
            Assert.True(read.Success);
            // The mask uses lower-case x for the first twelve digits.
            Assert.Equal("xxxxxxxxxxxx5454", read.PaymentProfile.MaskedCardNumber);

            var remove = new RemoveStoredPaymentProfileParameter { CustomerProfileId = "C100", PaymentProfileId = stored.PaymentProfileId };
            Assert.True(this.gateway.RemoveStoredPaymentProfile(remove).Success);
            // A second removal must fail, which proves the first one deleted the stored card.
            Assert.False(this.gateway.RemoveStoredPaymentProfile(remove).Success);
        }
    }
}
