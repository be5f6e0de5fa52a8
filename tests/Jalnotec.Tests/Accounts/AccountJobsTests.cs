namespace Jalnotec.Tests.Accounts
{
    using Jalnotec.Account.Services.Pipelines;
    using Jalnotec.Account.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Customers.Services.Pipelines;
    using Jalnotec.Customers.Services.Pipelines.Parameters;
    using Jalnotec.Tests.Data;
    using Xunit;

    /// <summary>
    /// Account jobs through the program's container on the test database: sign-up's customer number and
    /// cart update, and the roles that user administration checks.
    /// </summary>
    public class AccountJobsTests
    {
        /// <summary>
        /// Each new bill-to takes the next number of the customer number sequence, under the
        /// setting's prefix ("C") and the app setting SequencePrefix's leading digit.
        /// </summary>
        [Fact]
        public void EachNewBillTo_TakesTheNextCustomerNumber()
        {
            var pipeline = TestDatabase.Locator.GetInstance<ICustomerPipeline>();
            TestDatabase.UnitOfWork();

            var first = pipeline.GetNextCustomerNumber(new GetNextCustomerNumberParameter()).CustomerNumber;
            var second = pipeline.GetNextCustomerNumber(new GetNextCustomerNumberParameter()).CustomerNumber;

            Assert.Matches("^C[0-9]{6,}$", first);
            Assert.Equal(long.Parse(first.Substring(1)) + 1, long.Parse(second.Substring(1)));
        }

        /// <summary>The sign-in after sign-up updates the cart: the container makes that chain's handlers.</summary>
        [Fact]
        public void TheContainer_MakesTheUpdateCartChain()
        {
            Assert.NotNull(TestDatabase.Locator.GetInstance<IHandlerFactory>().GetHandler<IHandler<UpdateCartParameter, UpdateCartResult>>());
        }

        /// <summary>
        /// Signing up, the account list and its administrator's adding of users ask the account pipeline's
        /// roles: only an Administrator adds and lists users; without budgets or requisitions it is the one
        /// standard role, and a Buyer1 needs an approver.
        /// </summary>
        [Fact]
        public void TheRoles_LetOnlyAnAdministratorAddUsers()
        {
            var roles = TestDatabase.Locator.GetInstance<IAccountPipeline>().GetRoles(new GetRolesParameter());

            Assert.Equal(new[] { "Administrator" }, roles.StandardRoles);
            Assert.Equal(new[] { "Administrator" }, roles.RolesThatCanAddUsers);
            Assert.Equal(new[] { "Administrator" }, roles.RolesThatCanViewUsers);
            Assert.Contains("Buyer1", roles.RolesThatRequireApprover);
        }
    }
}
