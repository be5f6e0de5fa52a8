namespace Jalnotec.Tests.Data
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Reflection;
    using System.Web.Mvc;
    using CommonServiceLocator;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.EntityFramework;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Utilities;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
    using Jalnotec.Plugins.IOC.Unity;
    using Microsoft.Extensions.Hosting;
    using Moq;
    using Unity;
    using Unity.Lifetime;

    /// <summary>
    /// The test database (jalnotec_test, made by build/db.sh) through the program's own container, as
    /// the site's start fills it: units of work, repositories, the data provider and CommerceContext.
    /// </summary>
    internal static class TestDatabase
    {
        private static IServiceLocator locator;

        public static Mock<IEntityCacheManager> CacheManager { get; } = new Mock<IEntityCacheManager>();

        public static IDependencyLocator Locator
        {
            get
            {
                if (locator == null)
                {
                    // As the site's start: the tables and scripts first, then the registrations.
                    var assemblies = new ReadOnlyCollection<Assembly>(new[] { typeof(CommerceContext).Assembly });
                    // The site's CacheTables.sql comes embedded in this assembly.
                    var scripts = new ReadOnlyCollection<Assembly>(new[] { typeof(CommerceContext).Assembly, typeof(TestDatabase).Assembly });
                    RunDatabaseScripts.Run(ConnectionStringProvider.Current, PrivateConnectionStringProvider.Current, new AssemblyProvider { Assemblies = scripts, PotentialDependencyAssemblies = scripts }, false);
                    // The program's assembly alone: this one's test doubles would register too.
                    foreach (var name in new[] { "allAssemblies", "potentialDependencyAssemblies" })
                    {
                        typeof(AssemblyLocator).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, assemblies);
                    }

                    var container = new UnityIocContainer();
                    container.Configure();
                    new DependencyRegistrar(container, typeof(IController)).RegisterDependencies();
                    // Not registered by the start yet (reported): the locator itself, the host
                    // environment that the entity cache manager takes, and the site context service
                    // outside a request (NonHttpSiteContextService doesn't compile yet).
                    container.UnityContainer.RegisterInstance("NonHttpSiteContextService", new Mock<ISiteContextService>().Object);
                    // SQL Server's SQL of the first commit (see README): the semaphore lock and the
                    // entity cache state; the tests see what the program asks of them.
                    container.UnityContainer.RegisterInstance(new Mock<ILockUtilities>().Object);
                    container.UnityContainer.RegisterInstance(CacheManager.Object);
                    // The search part that loads search's default data is not in yet.
                    container.UnityContainer.RegisterInstance(new Mock<ISearchDefaultDataLoader>().Object);
                    container.UnityContainer.RegisterType<IDependencyLocator, DefaultDependencyLocator>();
                    container.UnityContainer.RegisterInstance(new Mock<IHostEnvironment>().Object);
                    // Settings are read through the cache key provider's SQL Server text (README):
                    // the emails settings stand in, none set.
                    container.UnityContainer.RegisterInstance(new Mock<EmailsSettings>().Object);
                    locator = ServiceLocator.Current;
                }

                // Other tests set locators of their own.
                ServiceLocator.SetLocatorProvider(() => locator);
                return DependencyLocator.Current;
            }
        }

        /// <summary>
        /// Puts a stand-in in the shared container for one test; the action it answers puts back what stood there
        /// (the class itself where nothing did, as the container builds a class it has no registration for), so that
        /// the tests after it read the program's own.
        /// </summary>
        public static Action Replace<T>(T instance)
        {
            var container = (IUnityContainer)Locator.GetInstance(typeof(IUnityContainer));
            var registration = container.Registrations.LastOrDefault(o => o.RegisteredType == typeof(T) && o.Name == null);
            container.RegisterInstance(instance);
            return () =>
            {
                if (registration == null)
                {
                    container.RegisterType<T>();
                }
                else
                {
                    container.RegisterType(typeof(T), registration.MappedToType, null, (ITypeLifetimeManager)registration.LifetimeManager.CreateLifetimePolicy());
                }
            };
        }

        /// <summary>Outside a request the unit of work is one for all; each call starts it with a new context.</summary>
        public static IUnitOfWork UnitOfWork()
        {
            var unitOfWork = Locator.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();
            unitOfWork.Clear();
            return unitOfWork;
        }
    }
}
