namespace Jalnotec.Tests.Plugins.PaymentGateways
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
    using Jalnotec.Plugins.PaymentGateways;
    using Xunit;

    /// <summary>The e-check test gateway "DummyECheck" (062): its two accepted accounts.</summary>
    public class DummyECheckTests
    {
        [Fact]
        public void AcceptedAccount_Pays_OtherAccountsAndCardTransactionsAreRefused()
        {
            var gateway = new PaymentGatewayDummyECheck(GatewayStandInFixture.TokenEx());
            var payment = GatewayStandInFixture.Payment(TransactionType.ECheck, null, 10m);

            // The same parameter object is reused for both calls; replacing ECheck between them
            // changes only the account number.
            payment.ECheck = new ECheckDto { AccountNumber = "987654321" };
            var paid = gateway.SubmitTransaction(payment);
            payment.ECheck = new ECheckDto { AccountNumber = "111111111" };
            var refused = gateway.SubmitTransaction(payment);

            Assert.True(paid.Success);
            Assert.Equal("0", paid.ResponseNumber);
            Assert.False(refused.Success);
            Assert.Equal("The dummy gateway will only accept 123456789,987654321 for a account number.", refused.ResponseMessages.Single());
            // Card transactions are not handled at all: the call throws instead of returning a
            // failed result.
            Assert.Throws<NotSupportedException>(() => gateway.SubmitTransaction(GatewayStandInFixture.Payment(TransactionType.Sale, "4111111111111111", 10m)));
        }
    }
}
