/*
 * Runs the VMI location, bin and count services from the container against the shared test
 * database with VMI switched on. Each test constructs the class, which turns VMI on; Dispose turns
 * it off again and resets the shared site context and cache manager mocks. SignedIn creates a
 * bill-to and its user, ensures a default currency and points the non-HTTP site context at them
 * with every role granted; it must run before any service call. The last test builds attribute
 * routes by hand to check the URIs the bin and count mappers produce.
 */
namespace Jalnotec.Tests.Catalog
{
    using System;
    using System.Linq;
    using System.Net.Http;
    using System.Web.Http;
    using System.Web.Http.Routing;
    using Jalnotec.Catalog.Services;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.Tests.WebApi.V1.Mappers;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Tests.Data;
    using Moq;
    using Unity;
    using Xunit;

    /// <summary>
    /// The VMI services (api/v1/vmiLocations, .../bins, .../counts, .../notes) as the container hands them
    /// out, against the test database, with VMI on: a location of a bill-to.
    /// </summary>
    public class VmiServiceTests : IDisposable
    {
        /// <summary>
        /// Ten hex characters keep customer numbers, user names and location names unique in the
        /// shared database.
        /// </summary>
        private readonly string key = Guid.NewGuid().ToString("N").Substring(0, 10);

        /// <summary>
        /// xUnit builds a new instance for every test, so VMI is on before each one.
        /// </summary>
        public VmiServiceTests() => SetVmi("True");

        // The other tests see VMI off again, no site context and no currency of these in the entity cache.
        public void Dispose()
        {
            SetVmi("False");
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Reset();
            TestDatabase.CacheManager.Reset();
        }

        /// <summary>
        /// VMI on or off as the program reads it, whatever earlier tests left: the settings group that the program
        /// registers (a test may have put a stand-in of its own in the container), every row of the setting (a
        /// website's own too) and a fresh settings cache.
        /// </summary>
        internal static void SetVmi(string value)
        {
            ((IUnityContainer)TestDatabase.Locator.GetInstance(typeof(IUnityContainer))).RegisterType<OrderManagementGeneralSettings>();
            // The setting rows are changed through a fresh unit of work and saved before the cache
            // is cleared.
            var unitOfWork = TestDatabase.UnitOfWork();
            var settings = unitOfWork.GetRepository<SystemSetting>();
            // Every row of the setting changes, including any a website holds of its own.
            settings.GetTable().Where(o => o.Name == "OrderManagementGeneral_EnableVmi").ToList().ForEach(o => o.Value = value);
            // Without a row that has no website, one is inserted so the setting exists for all
            // websites.
            if (!settings.GetTable().Any(o => o.Name == "OrderManagementGeneral_EnableVmi" && o.WebsiteId == null))
            {
                settings.Insert(new SystemSetting { Name = "OrderManagementGeneral_EnableVmi", Value = value });
            }

            unitOfWork.Save();
            // Clearing the settings cache makes the next read see the new value.
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();
        }

        /// <summary>A bill-to of its own, its user signed in with every role.</summary>
        private Customer SignedIn()
        {
            // Each call inserts a new bill-to and user, so tests never share a customer.
            var unitOfWork = TestDatabase.UnitOfWork();
            var billTo = new Customer { CustomerNumber = "V" + this.key, CompanyName = "Crib Co", IsBillTo = true, IsShipTo = true, IsActive = true };
            var user = new UserProfile { UserName = "vmi" + this.key, FirstName = "V", LastName = "M", Email = this.key + "@example.com" };
            user.Customers.Add(billTo);
            unitOfWork.DataProvider.Insert(user);
            // The shared database may already hold a default currency; it is reused, or USD is
            // inserted as the default.
            var currency = unitOfWork.GetRepository<Currency>().GetTable().FirstOrDefault(o => o.IsDefault);
            if (currency == null)
            {
                unitOfWork.GetRepository<Currency>().Insert(currency = new Currency { CurrencyCode = "USD", Description = "US Dollar", CurrencySymbol = "$", IsDefault = true });
            }

            unitOfWork.Save();
            // The cache manager is a shared mock: its currency list is set to this default
            // currency, and Dispose resets it.
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Currency, CurrencyDto>()).Returns(new[] { new CurrencyDto { Id = currency.Id, IsDefault = true, CurrencyCode = currency.CurrencyCode } });
            var siteContext = new Mock<ISiteContext>();
            // The website id is a fresh GUID that matches no stored website.
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto { Id = Guid.NewGuid() });
            siteContext.Setup(o => o.UserProfileDto).Returns(new UserProfileDto { Id = user.Id, UserName = user.UserName });
            siteContext.Setup(o => o.UserProfile).Returns(user);
            siteContext.Setup(o => o.BillTo).Returns(billTo);
            // IsUserInRole answers true for any role, so no role check refuses the calls.
            siteContext.Setup(o => o.IsUserInRole(It.IsAny<string>())).Returns(true);
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            return billTo;
        }

        [Fact]
        public void AddingALocation_AnswersItWithItsBillTosLabel_AndRefusesTheNameTwice()
        {
            var billTo = this.SignedIn();
            var service = TestDatabase.Locator.GetInstance<IVmiLocationService>();
            var location = service.AddVmiLocation(new AddVmiLocationParameter(new VmiLocationModel { Name = "Crib " + this.key, BillToId = billTo.Id, UseBins = true }));
            // The same name for the same bill-to is expected to come back as an Error.
            var again = service.AddVmiLocation(new AddVmiLocationParameter(new VmiLocationModel { Name = "Crib " + this.key, BillToId = billTo.Id }));

            Assert.True(location.ResultCode == ResultCode.Success, location.SubCode + " " + location.Message);
            Assert.Equal("Crib " + this.key, location.GetVmiLocationResult.VmiLocation.Name);
            // The customer label is expected to contain the bill-to's customer number.
            Assert.Contains("V" + this.key, location.GetVmiLocationResult.CustomerLabel);
            Assert.Equal(ResultCode.Error, again.ResultCode);
        }

        /// <summary>POST api/v1/vmiLocations with a primary location: another customer's primary location stays primary.</summary>
        [Fact]
        public void ANewPrimaryLocation_LeavesAnotherCustomersPrimaryLocationPrimary()
        {
            // Another customer and its primary location are saved before this test's bill-to signs
            // in.
            var unitOfWork = TestDatabase.UnitOfWork();
            var other = new Customer { CustomerNumber = "W" + this.key, CompanyName = "Other Co", IsBillTo = true, IsShipTo = true, IsActive = true };
            var otherLocation = new VmiLocation { Customer = other, Name = "Other " + this.key, IsPrimaryLocation = true };
            unitOfWork.GetRepository<VmiLocation>().Insert(otherLocation);
            unitOfWork.Save();
            var billTo = this.SignedIn();

            var added = TestDatabase.Locator.GetInstance<IVmiLocationService>().AddVmiLocation(new AddVmiLocationParameter(new VmiLocationModel { Name = "Main " + this.key, BillToId = billTo.Id, IsPrimaryLocation = true }));

            Assert.True(added.ResultCode == ResultCode.Success, added.SubCode + " " + added.Message);
            // A fresh unit of work reads the other location back from the database, so the check
            // sees what was stored.
            Assert.True(TestDatabase.UnitOfWork().GetRepository<VmiLocation>().Get(otherLocation.Id).IsPrimaryLocation);
        }

        /// <summary>GET api/v1/vmiLocations/{id} (and the bins, notes and removal that read a location by it).</summary>
        [Fact]
        public void ALocation_IsReadByItsOwnId_AndAnUnknownIdIsNotFound()
        {
            var billTo = this.SignedIn();
            var service = TestDatabase.Locator.GetInstance<IVmiLocationService>();
            service.AddVmiLocation(new AddVmiLocationParameter(new VmiLocationModel { Name = "A " + this.key, BillToId = billTo.Id }));
            var second = service.AddVmiLocation(new AddVmiLocationParameter(new VmiLocationModel { Name = "B " + this.key, BillToId = billTo.Id }));

            // Reading the second location, not the first, shows the lookup goes by id.
            var read = service.GetVmiLocation(new GetVmiLocationParameter(second.GetVmiLocationResult.VmiLocation.Id));
            var unknown = service.GetVmiLocation(new GetVmiLocationParameter(Guid.NewGuid()));

            Assert.Equal("B " + this.key, read.VmiLocation?.Name);
            Assert.Equal(SubCode.NotFound, unknown.SubCode);
        }

        /// <summary>The answers of POST .../bins and .../binCounts link the bin's and the count's own routes.</summary>
        [Fact]
        public void ABinAndACount_LinkTheirOwnRoutes()
        {
            Assert.NotNull(TestDatabase.Locator); // attributes of other controllers read the container
            // Attribute routes are mapped with InheritanceDirectRouteProvider and initialised, so
            // requests can be matched as they would be on the server.
            var config = new HttpConfiguration();
            config.MapHttpAttributeRoutes(new InheritanceDirectRouteProvider());
            config.EnsureInitialized();
            // Builds a POST request carrying this configuration and the route data of the first
            // sub-route the attribute routes match for the path.
            HttpRequestMessage Request(string path)
            {
                var request = new HttpRequestMessage(HttpMethod.Post, "http://localhost/" + path);
                request.SetConfiguration(config);
                request.SetRouteData(config.Routes.GetRouteData(request).GetSubRoutes().First());
                return request;
            }

            var bin = new VmiBin { Id = Guid.NewGuid(), VmiLocationId = Guid.NewGuid(), UnitOfMeasure = "EA" };
            var count = new VmiCount { Id = Guid.NewGuid(), VmiBinId = bin.Id };
            var binPath = $"api/v1/vmiLocations/{bin.VmiLocationId}/bins";

            // The mappers get a UrlHelper and RouteDataProvider, so their links come from the
            // request's own route data.
            var binModel = new GetVmiBinMapper(new Jalnotec.Core.WebApi.UrlHelper(), new RouteDataProvider(), Mock.Of<ITranslationLocalizer>()).MapResult(new GetVmiBinResult { VmiBin = bin }, Request(binPath));
            var countModel = new GetVmiCountMapper(new Jalnotec.Core.WebApi.UrlHelper(), new RouteDataProvider()).MapResult(new GetVmiCountResult { VmiCount = count }, Request($"{binPath}/{bin.Id}/binCounts"));

            // The bin's Uri is the bins path plus the bin id; the count's Uri adds binCounts and
            // the count id.
            Assert.Equal($"http://localhost/{binPath}/{bin.Id}", binModel.Uri);
            Assert.Equal($"http://localhost/{binPath}/{bin.Id}/binCounts/{count.Id}", countModel.Uri);
        }
    }
}
