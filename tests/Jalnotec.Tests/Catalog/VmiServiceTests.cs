namespace Jalnotec.Tests.Catalog
{
    using System;
    using System.Linq;
    using Jalnotec.Catalog.Services;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Tests.Data;
    using Moq;
    using Xunit;

    /// <summary>
    /// The VMI services (api/v1/vmiLocations, .../bins, .../counts, .../notes) as the container hands them
    /// out, against the test database, with VMI on: a location of a bill-to.
    /// </summary>
    public class VmiServiceTests : IDisposable
    {
        private readonly string key = Guid.NewGuid().ToString("N").Substring(0, 10);

        // The other tests see VMI off again and no site context.
        public void Dispose()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.GetRepository<SystemSetting>().GetTable().Where(o => o.Name == "OrderManagementGeneral_EnableVmi").ToList().ForEach(o => o.Value = "False");
            unitOfWork.Save();
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Reset();
        }

        [Fact]
        public void AddingALocation_AnswersItWithItsBillTosLabel_AndRefusesTheNameTwice()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            var setting = unitOfWork.GetRepository<SystemSetting>().GetTable().FirstOrDefault(o => o.Name == "OrderManagementGeneral_EnableVmi" && o.WebsiteId == null);
            if (setting == null)
            {
                unitOfWork.GetRepository<SystemSetting>().Insert(setting = new SystemSetting { Name = "OrderManagementGeneral_EnableVmi" });
            }

            setting.Value = "True";
            var billTo = new Customer { CustomerNumber = "V" + this.key, CompanyName = "Crib Co", IsBillTo = true, IsShipTo = true, IsActive = true };
            var user = new UserProfile { UserName = "vmi" + this.key, FirstName = "V", LastName = "M", Email = this.key + "@example.com" };
            user.Customers.Add(billTo);
            unitOfWork.DataProvider.Insert(user);
            var currency = unitOfWork.GetRepository<Currency>().GetTable().FirstOrDefault(o => o.IsDefault);
            if (currency == null)
            {
                unitOfWork.GetRepository<Currency>().Insert(currency = new Currency { CurrencyCode = "USD", Description = "US Dollar", CurrencySymbol = "$", IsDefault = true });
            }

            unitOfWork.Save();
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Currency, CurrencyDto>()).Returns(new[] { new CurrencyDto { Id = currency.Id, IsDefault = true, CurrencyCode = currency.CurrencyCode } });
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto { Id = Guid.NewGuid() });
            siteContext.Setup(o => o.UserProfileDto).Returns(new UserProfileDto { Id = user.Id, UserName = user.UserName });
            siteContext.Setup(o => o.UserProfile).Returns(user);
            siteContext.Setup(o => o.BillTo).Returns(billTo);
            siteContext.Setup(o => o.IsUserInRole(It.IsAny<string>())).Returns(true);
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Setup(o => o.GetSiteContext()).Returns(siteContext.Object);

            var service = TestDatabase.Locator.GetInstance<IVmiLocationService>();
            var location = service.AddVmiLocation(new AddVmiLocationParameter(new VmiLocationModel { Name = "Crib " + this.key, BillToId = billTo.Id, UseBins = true }));
            var again = service.AddVmiLocation(new AddVmiLocationParameter(new VmiLocationModel { Name = "Crib " + this.key, BillToId = billTo.Id }));

            Assert.True(location.ResultCode == ResultCode.Success, location.SubCode + " " + location.Message);
            Assert.Equal("Crib " + this.key, location.GetVmiLocationResult.VmiLocation.Name);
            Assert.Contains("V" + this.key, location.GetVmiLocationResult.CustomerLabel);
            Assert.Equal(ResultCode.Error, again.ResultCode);
        }
    }
}
