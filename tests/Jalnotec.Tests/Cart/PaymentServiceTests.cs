namespace Jalnotec.Tests.Cart
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Caching;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Payments.Services;
    using Jalnotec.Payments.Services.Parameters;
    using Jalnotec.Tests.Data;
    using Moq;
    using Xunit;

    /// <summary>
    /// Checkout by card: the payment service as the container builds it, with the gateway the payment
    /// settings name (062's dummy gateway, "Dummy"), on the test database, for a signed-in shopper.
    /// </summary>
    public class PaymentServiceTests : IDisposable
    {
        private readonly Action[] restore;

        public PaymentServiceTests()
        {
            // Settings are read through the cache key provider's SQL Server text (README): the payment
            // settings answer as their defaults do (gateway "Dummy", no hosted card form); the tests after
            // these read the program's own again.
            var settings = new Mock<PaymentSettings>();
            settings.Setup(o => o.Gateway).Returns("Dummy");
            this.restore = new[] { TestDatabase.Replace(settings.Object), TestDatabase.Replace(new Mock<CheckoutSettings>().Object), TestDatabase.Replace(new Mock<OrderManagementGeneralSettings>().Object) };
        }

        public void Dispose()
        {
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Reset();
            Array.ForEach(this.restore, o => o());
            FallBackCache.Clear();
        }

        private static IPaymentService SignedIn()
        {
            // A request of its own: not the card handling an earlier test resolved with the real settings (TokenEx).
            FallBackCache.Clear();
            var billTo = new Customer { CustomerNumber = "C1001", ErpNumber = "E1001", Address1 = "1 Main St", City = "Springfield", PostalCode = "62701", Email = "pay@example.com" };
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto { Id = Guid.NewGuid(), Name = "Storefront" });
            siteContext.Setup(o => o.UserProfileDto).Returns(new UserProfileDto { Id = Guid.NewGuid() });
            siteContext.Setup(o => o.BillTo).Returns(billTo);
            siteContext.Setup(o => o.ShipTo).Returns(billTo);
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            return TestDatabase.Locator.GetInstance<IPaymentService>();
        }

        // In a transaction, saved and committed after the call, as the Transaction interception (Unity's,
        // not served here) does.
        private static T InTransaction<T>(Func<IPaymentService, T> call)
        {
            var service = SignedIn();
            var unitOfWork = TestDatabase.Locator.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();
            unitOfWork.BeginTransaction();
            var result = call(service);
            unitOfWork.Save();
            unitOfWork.CommitTransaction();
            return result;
        }

        private static AddPaymentTransactionParameter Sale(string orderNumber, string cardNumber) => new AddPaymentTransactionParameter
        {
            TransactionType = TransactionType.Sale,
            ReferenceNumber = orderNumber,
            CurrencyCode = "USD",
            Amount = 42.5m,
            CreditCard = new CreditCardDto { CardHolderName = "Pat Payer", CardNumber = cardNumber, ExpirationMonth = 12, ExpirationYear = 2030, SecurityCode = "123" }
        };

        [Fact]
        public void ACardSale_ThroughTheDummyGateway_IsSubmittedAndRecorded()
        {
            var orderNumber = "W" + Guid.NewGuid().ToString("N").Substring(0, 8);

            var result = InTransaction(o => o.AddPaymentTransaction(Sale(orderNumber, "4111111111111111")));

            Assert.Equal(ResultCode.Success, result.ResultCode);
            var saved = TestDatabase.UnitOfWork().GetRepository<CreditCardTransaction>().GetTable().Single(o => o.OrderNumber == orderNumber);
            Assert.Equal(new object[] { "S", "0", "Submitted", 42.5m, "XXXXXXXXXXXX1111", "Visa", "C1001" }, new object[] { saved.TransactionType, saved.Result, saved.Status, saved.Amount, saved.CreditCardNumber, saved.CardType, saved.CustomerNumber });
        }

        [Fact]
        public void ACardTheGatewayRefuses_FailsTheCheckout()
        {
            var result = InTransaction(o => o.AddPaymentTransaction(Sale("W-declined", "4000000000000002")));

            Assert.Equal(SubCode.CreditCardFailed, result.SubCode);
        }
    }
}
