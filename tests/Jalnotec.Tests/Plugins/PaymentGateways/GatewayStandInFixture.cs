namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Moq;
    using PaymentGatewayStandIn;
    using Xunit;

    /// <summary>
    /// The gateways' billing service stand-in (stubs/PaymentGatewayStandIn) on the address the tests'
    /// app settings give the gateways; it declines until a test sets it to approve.
    /// </summary>
    public class GatewayStandInFixture : IDisposable
    {
        public GatewayStandInFixture()
        {
            this.StandIn.Start("http://127.0.0.1:18091/");
        }

        public GatewayStandIn StandIn { get; } = new GatewayStandIn();

        public void Dispose() => this.StandIn.Stop();

        /// <summary>The card handling of the payment settings with no hosted card fields.</summary>
        public static TokenExUtilities TokenEx()
        {
            // CallBase makes every member not set up below run PaymentSettings' own implementation
            // instead of returning a Moq default.
            var paymentSettings = new Mock<PaymentSettings> { CallBase = true };
            paymentSettings.Setup(o => o.UsePaymentSettingsIFrame).Returns(PaymentGatewayIFrameType.Paymetric);
            paymentSettings.Setup(o => o.ECheckGatewayIFrame).Returns(PaymentGatewayIFrameType.Paymetric);
            // Each call returns a new TokenExUtilities built over these settings and its own
            // HttpClientProvider.
            return new TokenExUtilities(paymentSettings.Object, new HttpClientProvider());
        }

        /// <summary>
        /// original fills both OriginalRequestNumber and OriginalRequestToken, so one helper serves
        /// gateways that refer to a prior transaction by either one. It stays null for new
        /// authorizations and sales. CreditCard is always a card object, even when cardNumber is
        /// null.
        /// </summary>
        public static SubmitTransactionParameter Payment(TransactionType type, string cardNumber, decimal amount, string original = null) =>
            new SubmitTransactionParameter
            {
                TransactionType = type,
                Amount = amount,
                CurrencyCode = "USD",
                CustomerNumber = "C100",
                ReferenceNumber = "WEB000123",
                OriginalRequestNumber = original,
                OriginalRequestToken = original,
                CreditCard = Card(cardNumber),
                BillToAddress = Address(),
                ShipToAddress = Address()
            };

        public static CreditCardDto Card(string number) =>
            new CreditCardDto { CardHolderName = "Pat Buyer", CardNumber = number, ExpirationMonth = 12, ExpirationYear = DateTime.Now.Year + 2, SecurityCode = "123", CardType = "Visa" };

        public static CreditCardAddressDto Address() =>
            new CreditCardAddressDto { FirstName = "Pat", LastName = "Buyer", Address1 = "1 Main St", City = "Minneapolis", State = "MN", PostalCode = "55401", Country = "US", Email = "pat@example.com" };
    }

    /// <summary>
    /// This collection name must match the Collection attribute on each test class for those
    /// classes to share one fixture.
    /// </summary>
    [CollectionDefinition("Payment gateways")]
    public class GatewayStandInCollection : ICollectionFixture<GatewayStandInFixture>
    {
    }
}
