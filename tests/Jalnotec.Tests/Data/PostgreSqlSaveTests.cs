/*
 * Checks two side effects of the data layer. Saving a SystemSetting writes an Audit row and
 * invalidates that entity's cache through the shared mocked CacheManager. The default-data startup
 * task fills the standard lists, and a rerun adds nothing.
 */
namespace Jalnotec.Tests.Data
{
    using System;
    using System.Linq;
    using System.Web.Http;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Data.Entities;
    using Moq;
    using Xunit;

    /// <summary>What a save and the default data task do to the database, on PostgreSQL.</summary>
    public class PostgreSqlSaveTests
    {
        [Fact]
        public void Save_OfASetting_WritesItsAuditEntry_AndInvalidatesItsCache()
        {
            var name = "Audited_" + Guid.NewGuid().ToString("N");
            var unitOfWork = TestDatabase.UnitOfWork();
            // The cache manager mock is shared, so earlier calls are cleared to make Times.Once
            // count only this save.
            TestDatabase.CacheManager.Invocations.Clear();
            unitOfWork.GetRepository<SystemSetting>().Insert(new SystemSetting { Name = name, Value = "1" });
            unitOfWork.Save();

            TestDatabase.CacheManager.Verify(o => o.InvalidateCache(nameof(SystemSetting)), Times.Once());
            unitOfWork = TestDatabase.UnitOfWork();
            var audits = unitOfWork.GetRepository<Audit>().GetTable().Where(o => o.Description.Contains(name)).ToList();
            var audit = Assert.Single(audits);
            Assert.Equal("Added - SystemSetting", audit.Action);
            // No user is set for this save, and the entry's user name is expected to be Unknown.
            Assert.Equal("Unknown", audit.UserName);

            unitOfWork.GetRepository<SystemSetting>().Delete(unitOfWork.GetRepository<SystemSetting>().GetTable().Single(o => o.Name == name));
            unitOfWork.Save();
            // There are two entries now, one for the insert and one for the delete.
            Assert.Equal(2, TestDatabase.UnitOfWork().GetRepository<Audit>().GetTable().Count(o => o.Description.Contains(name)));
        }

        [Fact]
        public void LoadDefaultData_FillsTheStandardLists_AndASecondRunAddsNothing()
        {
            // Each call opens its own unit of work, so the counts come from the database rather
            // than from tracked entities.
            int[] Counts()
            {
                var unitOfWork = TestDatabase.UnitOfWork();
                return new[]
                {
                    unitOfWork.GetRepository<SystemList>().GetTable().Count(),
                    unitOfWork.GetRepository<SystemListValue>().GetTable().Count(),
                    unitOfWork.GetRepository<RuleType>().GetTable().Count(),
                    unitOfWork.GetRepository<ApplicationMessage>().GetTable().Count()
                };
            }

            TestDatabase.Locator.GetInstance<LoadDefaultDataStartupTask>().Run(null, new HttpConfiguration());
            var filled = Counts();
            var translationSources = TestDatabase.UnitOfWork().GetRepository<SystemList>().GetTable().Single(o => o.Name == "TranslationSource").Values;
            // TranslationSource is expected to hold exactly nine values after the first run.
            Assert.Equal(9, translationSources.Count);
            Assert.All(filled, o => Assert.True(o > 0));

            TestDatabase.Locator.GetInstance<LoadDefaultDataStartupTask>().Run(null, new HttpConfiguration());
            // Equal counts prove that the second run inserted nothing into any of the four tables.
            Assert.Equal(filled, Counts());
        }
    }
}
