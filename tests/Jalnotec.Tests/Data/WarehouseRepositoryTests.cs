/*
 * Tests two parts of WarehouseRepository: how it picks the default warehouse from the entity
 * cache's list, and how it checks the sort text before calling the GetWarehouses stored procedure.
 */
namespace Jalnotec.Tests.Data
{
    using System;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.Common;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Repositories;
    using Moq;
    using Xunit;

    /// <summary>
    /// The warehouse repository: the default warehouse from the cache, and the sort text that goes to
    /// the nearby-warehouses stored procedure.
    /// </summary>
    public class WarehouseRepositoryTests
    {
        [Fact]
        public void GetCachedDefault_IsTheFirstDefaultThatIsStillActive()
        {
            var ended = new WarehouseDto { Id = Guid.NewGuid(), IsDefault = true, DeactivateOn = DateTimeOffset.Now.AddDays(-1) };
            var active = new WarehouseDto { Id = Guid.NewGuid(), IsDefault = true, DeactivateOn = DateTimeOffset.Now.AddDays(1) };
            var cache = new Mock<IEntityCacheManager>();
            // The list holds a non-default warehouse, a default one deactivated yesterday and a
            // default one that deactivates tomorrow. Only the last is both default and active.
            cache.Setup(o => o.GetEntityListCacheValue<Warehouse, WarehouseDto>()).Returns(new[] { new WarehouseDto { Id = Guid.NewGuid() }, ended, active });

            var repository = new WarehouseRepository(cache.Object, Mock.Of<IUnitOfWorkFactory>());

            // The result is the cached item itself, not a copy or a fresh read.
            Assert.Same(active, repository.GetCachedDefault());
        }

        [Fact]
        public void GetNearbyWarehouses_PassesOnlyAListedFieldAndDirectionAsSort()
        {
            var dataProvider = new Mock<IDataProvider>();
            var repository = new WarehouseRepository(Mock.Of<IEntityCacheManager>(), Mock.Of<IUnitOfWorkFactory>()) { DataProvider = dataProvider.Object };

            repository.GetNearbyWarehouses(45, -93, 50, Guid.NewGuid(), 1, 10, "city DESC", null);
            // Field names match regardless of case, and the direction is optional.
            repository.GetNearbyWarehouses(45, -93, 50, Guid.NewGuid(), 1, 10, "Distance", true);
            // Both accepted sorts reach the procedure, with 90 as its last argument.
            dataProvider.Verify(o => o.SqlExecuteStoredProcedure("GetWarehouses", It.IsAny<Action<DbDataReader>>(), It.IsAny<Collection<IDbDataParameter>>(), 90), Times.Exactly(2));

            // Refused inputs: extra text after the field, an unknown direction, a third word, and
            // a field not on the list.
            foreach (var sort in new[] { "City; DROP TABLE Warehouse", "Name up", "Name asc extra", "Id" })
            {
                Assert.Throws<ArgumentException>(() => repository.GetNearbyWarehouses(45, -93, 50, Guid.NewGuid(), 1, 10, sort, null));
            }

            // There are still only two calls, so each refusal is thrown before the procedure runs.
            dataProvider.Verify(o => o.SqlExecuteStoredProcedure("GetWarehouses", It.IsAny<Action<DbDataReader>>(), It.IsAny<Collection<IDbDataParameter>>(), 90), Times.Exactly(2));
        }
    }
}
