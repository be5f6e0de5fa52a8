namespace Jalnotec.Tests.Accounts
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.WebApi.V1;
    using Jalnotec.Account.WebApi.V1.ApiModels;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Extensions;
    using Jalnotec.Data.Entities;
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

        /// <summary>
        /// An account answers its role, and a PATCH that sends it back keeps it (UpdateRole removes the role of
        /// a PATCH without one), as the maps of 048's account profile carry it both ways.
        /// </summary>
        [Fact]
        public void AnAccountsRole_IsAnswered_AndAPatchTakesItToTheUpdate()
        {
            StaticMapper.Apply();
            var mapper = TestDatabase.Locator.GetInstance<IObjectToObjectMapper>();

            var model = mapper.Map<GetAccountResult, AccountModel>(new GetAccountResult { UserProfile = new UserProfile { UserName = "bea" }, Role = "Buyer1" });
            var parameter = mapper.Map(new AccountModel { Role = model.Role, FirstName = "Bea" }, new UpdateAccountParameter());

            Assert.Equal("Buyer1", model.Role);
            Assert.Equal("Buyer1", parameter.Role);
        }
    }
}
