namespace Jalnotec.Tests.Accounts
{
    using System;
    using System.Net.Http;
    using System.Web.Http;
    using System.Web.Http.Controllers;
    using System.Web.Http.Dispatcher;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.WebApi.V1;
    using Jalnotec.Account.WebApi.V1.ApiModels;
    using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Extensions;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Tests.Data;
    using Moq;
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

        /// <summary>The signed-in account's payment profiles (api/v1/accounts/current/paymentprofiles) link each to its own address.</summary>
        [Fact]
        public void AListedPaymentProfile_LinksToItsOwnAddress()
        {
            StaticMapper.Apply();
            var config = new HttpConfiguration();
            config.Services.Replace(typeof(IHttpControllerTypeResolver), new DefaultHttpControllerTypeResolver(o => o.IsClass && !o.IsAbstract && o.Namespace == "Jalnotec.Account.WebApi.V1" && typeof(IHttpController).IsAssignableFrom(o)));
            config.MapHttpAttributeRoutes(new InheritanceDirectRouteProvider());
            config.EnsureInitialized();
            var request = new HttpRequestMessage(HttpMethod.Get, "http://localhost/api/v1/accounts/current/paymentprofiles");
            request.SetConfiguration(config);
            var id = Guid.NewGuid();
            // The profile's texts are translated into the site's language.
            var siteContextService = Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));
            siteContextService.Setup(o => o.GetSiteContext()).Returns(Mock.Of<ISiteContext>(o => o.LanguageDto == new LanguageDto { Id = Guid.NewGuid(), LanguageCode = "en-us" }));
            try
            {
                var model = TestDatabase.Locator.GetInstance<IGetAccountPaymentProfileCollectionMapper>().MapResult(new GetAccountPaymentProfileCollectionResult { Page = 1, GetAccountPaymentProfileResults = { new GetAccountPaymentProfileResult { UserPaymentProfile = new UserPaymentProfile { Id = id } } } }, request);

                Assert.Equal("http://localhost/api/v1/accounts/current/paymentprofiles/" + id, Assert.Single(model.AccountPaymentProfiles).Uri);
            }
            finally
            {
                siteContextService.Reset();
            }
        }
    }
}
