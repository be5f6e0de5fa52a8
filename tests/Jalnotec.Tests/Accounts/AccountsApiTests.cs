namespace Jalnotec.Tests.Accounts
{
    using Jalnotec.Account.WebApi.V1;
    using Jalnotec.Tests.Data;
    using Xunit;

    public class AccountsApiTests
    {
        /// <summary>
        /// Sign-up (POST api/v1/accounts) starts with the controller, which the container makes only
        /// when each of its mappers has a class.
        /// </summary>
        [Fact]
        public void TheContainer_MakesTheAccountsController()
        {
            Assert.NotNull(TestDatabase.Locator.GetInstance<AccountsV1Controller>());
        }
    }
}
