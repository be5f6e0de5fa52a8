namespace Jalnotec.Tests.Cart
{
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Tests.Data;
    using Xunit;

    /// <summary>
    /// A submitted cart's order number (ChangeStatusToPendingPaymentValidation) from the order number
    /// sequence, on the test database: the prefix, then the next number in the setting's format (after the
    /// app setting SequencePrefix's digits, if set).
    /// </summary>
    public class OrderNumberTests
    {
        [Fact]
        public void GetNextOrderNumber_GivesTheNextNumberOfTheSequence_AfterThePrefix()
        {
            var repository = TestDatabase.UnitOfWork().GetTypedRepository<ICustomerOrderRepository>();

            var first = repository.GetNextOrderNumber("WEB", "000000");
            var second = repository.GetNextOrderNumber("WEB", "000000");

            Assert.Matches("^WEB[0-9]{6,}$", first);
            Assert.Equal(long.Parse(first.Substring(3)) + 1, long.Parse(second.Substring(3)));
        }
    }
}
