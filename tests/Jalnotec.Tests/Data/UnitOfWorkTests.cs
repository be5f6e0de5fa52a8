/*
 * Checks the Entity Framework unit of work's order of steps around change tracking against a
 * mocked data provider that logs each configuration change, DetectChanges and Save into one list.
 * It then checks, on the test database, that a batch whose action throws leaves no row, and that a
 * repository from the unit comes bound to the unit's own provider.
 */
namespace Jalnotec.Tests.Data
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Plugins.Data;
    using Moq;
    using Xunit;

    public class UnitOfWorkTests
    {
        private readonly Mock<IDataProvider> dataProvider = new Mock<IDataProvider>();
        private readonly List<string> calls = new List<string>();
        /// <summary>
        /// The mock reads this field on each GetConfiguration and SetConfiguration replaces it, so
        /// the unit of work sees its own changes come back.
        /// </summary>
        private IDataProviderConfiguration configuration = new DataProviderConfiguration { ChangeTrackingEnabled = true, LazyLoadingEnabled = true };

        public UnitOfWorkTests()
        {
            this.dataProvider.Setup(o => o.GetConfiguration()).Returns(() => this.configuration);
            // Each configuration change is logged with its tracking flag, which shows when
            // tracking goes off and when it is restored.
            this.dataProvider.Setup(o => o.SetConfiguration(It.IsAny<IDataProviderConfiguration>()))
                .Callback<IDataProviderConfiguration>(o => { this.configuration = o; this.calls.Add("tracking " + o.ChangeTrackingEnabled); });
            this.dataProvider.Setup(o => o.DetectChanges()).Callback(() => this.calls.Add("detect"));
            this.dataProvider.Setup(o => o.Save()).Callback(() => this.calls.Add("save"));
        }

        [Fact]
        public void SaveWithoutChangeTracking_RunsUntracked_ThenDetectsSavesAndRestores_AndOnlyRestoresWhenTheActionThrows()
        {
            var unitOfWork = new EntityFrameworkUnitOfWork(new Mock<IDependencyLocator>().Object, this.dataProvider.Object);

            // The action logs the lazy-loading flag it sees; True shows that turning tracking off
            // keeps the other settings.
            unitOfWork.SaveWithoutChangeTracking(() => this.calls.Add("action, lazy loading " + this.configuration.LazyLoadingEnabled));
            Assert.Equal(new[] { "tracking False", "action, lazy loading True", "detect", "save", "tracking True" }, this.calls);

            this.calls.Clear();
            // The action's exception reaches the caller, and only the restore runs: no
            // DetectChanges and no Save.
            Assert.Throws<InvalidOperationException>(() => unitOfWork.SaveWithoutChangeTracking(() => throw new InvalidOperationException()));
            Assert.Equal(new[] { "tracking False", "tracking True" }, this.calls);

            this.calls.Clear();
            // ExecuteWithoutChangeTracking turns tracking off and back on around the action but
            // neither detects changes nor saves.
            unitOfWork.ExecuteWithoutChangeTracking(() => this.calls.Add("action"));
            Assert.Equal(new[] { "tracking False", "action", "tracking True" }, this.calls);
        }

        /// <summary>The cart's and VMI's batch adds run their lines in one SaveWithoutChangeTracking: a line that fails leaves the lines before it unsaved.</summary>
        [Fact]
        public void SaveWithoutChangeTracking_WhoseActionFailsPartway_SavesNothingOfIt()
        {
            // A new name each run keeps rows from earlier runs out of the final check.
            var name = "uow_" + Guid.NewGuid().ToString("N");
            var unitOfWork = TestDatabase.UnitOfWork();

            Assert.Throws<InvalidOperationException>(() => unitOfWork.SaveWithoutChangeTracking(() =>
            {
                unitOfWork.GetRepository<Affiliate>().Insert(new Affiliate { Name = name });
                throw new InvalidOperationException();
            }));

            // A new unit of work starts with a new context, so this query reads the database
            // rather than the insert still held by the failed unit.
            Assert.False(TestDatabase.UnitOfWork().GetRepository<Affiliate>().GetTable().Any(o => o.Name == name));
        }

        [Fact]
        public void GetRepository_HandsOutTheLocatorsRepository_BoundToTheUnitsProvider()
        {
            var repository = new Mock<IRepository<Affiliate>>();
            // SetupProperty lets the unit of work set DataProvider and the test read back what was
            // set.
            repository.SetupProperty(o => o.DataProvider);
            var locator = new Mock<IDependencyLocator>();
            locator.Setup(o => o.GetInstance<IRepository<Affiliate>>()).Returns(repository.Object);

            var unitOfWork = new EntityFrameworkUnitOfWork(locator.Object, this.dataProvider.Object);

            Assert.Same(this.dataProvider.Object, unitOfWork.GetRepository<Affiliate>().DataProvider);
        }
    }
}
