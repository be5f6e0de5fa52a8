/*
 * Tests PaymentGatewaySquare with its SquareClient against the fixture's StandIn, with the
 * database and site context replaced by mocks. The CreditCardTransaction repository is empty, and
 * a PluginLocator is given the site-context factory. Only the calls that start from a card number,
 * the authorization and the declined sale, run inside locator.Run. Capture, refund and void go to
 * the gateway directly with the authorization's token. The second fact stores a card on a new
 * customer, reads it back and removes it twice.
 */
namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System.Linq;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.PaymentGateway.Square;
    using Moq;
    using PaymentGatewayStandIn;
    using Xunit;

    /// <summary>The "Square" gateway (059) through 062's client and its models, against the stand-in's Square API.</summary>
    [Collection("Payment gateways")]
    public class SquareTests
    {
        /// <summary>
        /// Kept to set the shared StandIn to approving in each fact.
        /// </summary>
        private readonly GatewayStandInFixture fixture;

        private readonly PaymentGatewaySquare gateway;

        /// <summary>
        /// Holds the ISiteContextServiceFactory mock; used through Run for the card-based calls.
        /// </summary>
        private readonly PluginLocator locator;

        public SquareTests(GatewayStandInFixture fixture)
        {
            this.fixture = fixture;
            var settings = new Mock<SquareSettings>();
            settings.Setup(o => o.AccessToken).Returns("sandbox-token");
            var transactions = new Mock<IRepository<CreditCardTransaction>>();
            // GetTableAsNoTracking returns an empty queryable, so any lookup of earlier
            // CreditCardTransaction rows finds none.
            transactions.Setup(o => o.GetTableAsNoTracking()).Returns(Enumerable.Empty<CreditCardTransaction>().AsQueryable());
            var unitOfWork = Mock.Of<IUnitOfWork>(o => o.GetRepository<CreditCardTransaction>() == transactions.Object);
            // GetSiteContext returns an ISiteContext with no setups, whose members all return
            // defaults.
            var siteContextService = Mock.Of<ISiteContextService>(o => o.GetSiteContext() == Mock.Of<ISiteContext>());
            this.locator = new PluginLocator().Add(Mock.Of<ISiteContextServiceFactory>(o => o.GetSiteContextService() == siteContextService));
            // CheckoutSettings and PaymentSettings are passed as mocks with no setups.
            this.gateway = new PaymentGatewaySquare(settings.Object, new SquareClient(settings.Object, new HttpClientProvider()), Mock.Of<IUnitOfWorkFactory>(o => o.GetUnitOfWork() == unitOfWork), new Mock<CheckoutSettings>().Object, new Mock<PaymentSettings>().Object);
        }

        [Fact]
        public void Authorization_ThenCapture_AndARefund_AreApproved_AndADeclineCarriesTheErrorsDetail()
        {
            this.fixture.StandIn.SetApproving(true);
            var authorization = this.locator.Run(() => this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Authorization, "4111111111111111", 19.99m)));
            Assert.True(authorization.Success);

            // Capture and refund of the authorization are expected to pass, while a void after
            // them is expected to be refused.
            Assert.True(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Capture, "4111111111111111", 19.99m, authorization.ResponseToken)).Success);
            Assert.True(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Credit, "4111111111111111", 19.99m, authorization.ResponseToken)).Success);
            Assert.False(this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Void, "4111111111111111", 19.99m, authorization.ResponseToken)).Success);

            var declined = this.locator.Run(() => this.gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Sale, GatewayStandIn.DeclineCard, 5m)));
            Assert.False(declined.Success);
            // A decline is expected to yield one message naming the quoted error code.
            Assert.Equal("Authorization error: 'GENERIC_DECLINE'", declined.ResponseMessages.Single());
        }

        [Fact]
        public void StoredCard_IsKeptOnANewCustomer_ReadWithTheCustomersAddress_AndDisabledOnce()
        {
            this.fixture.StandIn.SetApproving(true);
            // The card goes with a billing address and currency. The stored profile is expected to
            // show only the last four digits, "1111".
            var stored = this.gateway.StorePaymentProfile(new StorePaymentProfileParameter { CreditCard = GatewayStandInFixture.Card("4111111111111111"), BillToAddress = GatewayStandInFixture.Address(), CurrencyCode = "USD" });
            Assert.True(stored.Success);
            Assert.Equal("1111", stored.MaskedCardNumber);

            var read = this.gateway.GetStoredPaymentProfile(new GetStoredPaymentProfileParameter { PaymentProfileId = stored.PaymentProfileId });
            // Read back by id, the profile is expected to report the VISA brand and the city of
            // the billing address.
            Assert.Equal("VISA", read.PaymentProfile.CardType);
            Assert.Equal("Minneapolis", read.PaymentProfile.City);

            var remove = new RemoveStoredPaymentProfileParameter { PaymentProfileId = stored.PaymentProfileId };
            Assert.True(this.gateway.RemoveStoredPaymentProfile(remove).Success);
            // The second removal of the same id is expected to fail with a message that names that
            // id.
            Assert.Equal("Card " + stored.PaymentProfileId + " not found.", this.gateway.RemoveStoredPaymentProfile(remove).Messages.Single().Message);
        }
    }
}
