namespace Jalnotec.Tests.Core
{
    using System;
    using System.Linq;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Interfaces.Dependency;
    using Moq;
    using Xunit;

    /// <summary>
    /// A class with two service interfaces is registered under its own (IZoneService for
    /// ZoneService), whatever order the runtime lists its interfaces in.
    /// </summary>
    public class DependencyRegistrarTests
    {
        public interface IClassicZoneService : IDependency
        {
        }

        public interface IZoneService : IDependency
        {
        }

        public class ZoneService : IClassicZoneService, IDependency, IZoneService
        {
        }

        private class Registrar : DependencyRegistrar
        {
            public Registrar(IIocContainer container)
                : base(container, typeof(System.Web.Mvc.IController))
            {
            }

            public void Register(Type type) => this.RegisterDependencies(new[] { new Dependency(0, null, type) });
        }

        [Fact]
        public void RegisterDependencies_TakesTheClassesOwnInterface()
        {
            // The registrar logs its timings to the application log, whose table the model makes on first use.
            Jalnotec.Tests.Data.TestDatabase.UnitOfWork().GetRepository<Jalnotec.Data.Entities.ApplicationLog>().GetTable().Count();
            var container = new Mock<IIocContainer>();

            new Registrar(container.Object).Register(typeof(ZoneService));

            container.Verify(o => o.RegisterType(typeof(IZoneService), typeof(ZoneService), null), Times.Once());
            container.Verify(o => o.RegisterType(typeof(IClassicZoneService), It.IsAny<Type>(), It.IsAny<string>()), Times.Never());
        }

        /// <summary>A task that starts and shuts down (the category menu cache's timer) is in both lists of tasks.</summary>
        [Fact]
        public void RegisterDependencies_AStartupTaskThatShutsDownToo_IsBoth()
        {
            Jalnotec.Tests.Data.TestDatabase.UnitOfWork().GetRepository<Jalnotec.Data.Entities.ApplicationLog>().GetTable().Count();
            var container = new Mock<IIocContainer>();

            new Registrar(container.Object).Register(typeof(Jalnotec.Core.Plugins.Caching.CategoryMenuCacheStartupTask));

            container.Verify(o => o.RegisterType(typeof(IStartupTask), typeof(Jalnotec.Core.Plugins.Caching.CategoryMenuCacheStartupTask), It.IsAny<string>()), Times.Once());
            container.Verify(o => o.RegisterType(typeof(IShutdownTask), typeof(Jalnotec.Core.Plugins.Caching.CategoryMenuCacheStartupTask), It.IsAny<string>()), Times.Once());
        }
    }
}
