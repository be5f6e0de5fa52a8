namespace Jalnotec.Tests.Data
{
    using System.Collections.ObjectModel;
    using System.Reflection;
    using System.Web.Mvc;
    using CommonServiceLocator;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.EntityFramework;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Core.Providers;
    using Jalnotec.Plugins.IOC.Unity;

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
                    AssemblyLocator.LoadAssemblies();
                    var container = new UnityIocContainer();
                    container.Configure();
                    new DependencyRegistrar(container, typeof(IController)).RegisterDependencies();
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
