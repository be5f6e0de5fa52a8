namespace Jalnotec.Tests.Data
{
    using System.Collections.ObjectModel;
    using System.Reflection;
    using System.Web.Mvc;
    using CommonServiceLocator;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.EntityFramework;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Core.Providers;
    using Jalnotec.Plugins.IOC.Unity;
    using Microsoft.Extensions.Hosting;
    using Moq;
    using Unity;

    /// <summary>
    /// The test database (jalnotec_test, made by build/db.sh) through the program's own container, as
    /// the site's start fills it: units of work, repositories, the data provider and CommerceContext.
    /// </summary>
    internal static class TestDatabase
    {
        private static IServiceLocator locator;

        public static IDependencyLocator Locator
        {
            get
            {
                if (locator == null)
                {
                    // As the site's start: the tables and scripts first, then the registrations.
                    var assemblies = new ReadOnlyCollection<Assembly>(new[] { typeof(CommerceContext).Assembly });
                    RunDatabaseScripts.Run(ConnectionStringProvider.Current, PrivateConnectionStringProvider.Current, new AssemblyProvider { Assemblies = assemblies, PotentialDependencyAssemblies = assemblies }, false);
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
                    container.UnityContainer.RegisterType<IDependencyLocator, DefaultDependencyLocator>();
                    container.UnityContainer.RegisterInstance(new Mock<IHostEnvironment>().Object);
                    locator = ServiceLocator.Current;
                }

                // Other tests set locators of their own.
                ServiceLocator.SetLocatorProvider(() => locator);
                return DependencyLocator.Current;
            }
        }

        public static IUnitOfWork UnitOfWork() => Locator.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();
    }
}
