/*
 * Checks that a setting is read from the row with no website ID rather than a site-specific one. A
 * name with no row is inserted once with an empty value and saved. The data provider mock serves
 * the rows list lazily, and inserts append to it, so later reads see the new row.
 */
namespace Jalnotec.Tests.Data
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories;
    using Moq;
    using Xunit;

    public class ApplicationSettingRepositoryTests
    {
        [Fact]
        public void GetOrCreateByName_ReadsTheGlobalRow_AndSavesAnEmptyOneForANewName()
        {
            // Both rows share one name. The site-specific row holds 12 and the global row, with a
            // null WebsiteId, holds 24.
            var rows = new List<SystemSetting>
            {
                new SystemSetting { Name = "Web_DefaultPageSize", Value = "12", WebsiteId = Guid.NewGuid() },
                new SystemSetting { Name = "Web_DefaultPageSize", Value = "24" },
            };
            var dataProvider = new Mock<IDataProvider>();
            dataProvider.Setup(o => o.LinqQuery<SystemSetting>()).Returns(() => rows.AsQueryable());
            // Inserts go into the same list that LinqQuery re-reads, so the created row is found
            // by the next lookup.
            dataProvider.Setup(o => o.Insert(It.IsAny<SystemSetting>())).Callback<SystemSetting>(rows.Add);
            var repository = new ApplicationSettingRepository { DataProvider = dataProvider.Object };

            // The answer is 24 from the global row, not 12, and reading an existing setting never
            // saves.
            Assert.Equal(24, repository.GetOrCreateByName<int>("Web_DefaultPageSize"));
            dataProvider.Verify(o => o.Save(), Times.Never());

            // An unknown name yields the type's default, 0, and creates a global row that is saved
            // exactly once.
            Assert.Equal(0, repository.GetOrCreateByName<int>("Search_PriceSortMaximum"));
            var created = Assert.Single(rows, o => o.Name == "Search_PriceSortMaximum");
            Assert.Null(created.WebsiteId);
            dataProvider.Verify(o => o.Save(), Times.Once());
            // The stored value is empty, so reading it as a string gives string.Empty.
            Assert.Equal(string.Empty, repository.GetOrCreateByName<string>("Search_PriceSortMaximum"));
        }
    }
}
