/*
 * Discovers dependency classes by reflection and registers them in the IoC container. The public
 * RegisterDependencies first adds the assembly provider and AutoMapper factories. It then builds a
 * Dependency (order, name, type) for each concrete class in the provider's assemblies that
 * implements the dependency, controller or dependency locator interface, registers these from the
 * highest Order down, and only then finalizes the container. RegisterDependency picks one service
 * interface per class and adds side registrations for repositories, multi-instance interfaces,
 * settings and health checks. Classes marked DependencySystemSetting also get an unnamed factory
 * that selects a named implementation from a setting's current value.
 */
namespace Jalnotec.Core.BootStrapper
{
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.EntityFramework;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Controllers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Cart;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Core.Plugins.Cart;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.SystemSetting.Groups;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Core.HealthCheck;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;

    public class DependencyRegistrar : IDependencyRegistrar
    {
        /// <summary>
        /// Marker and service interfaces that the scan and the service-type choice compare against;
        /// only controllerInterface comes from the caller, and the rest are fixed in the
        /// constructor.
        /// </summary>
        private readonly Type controllerInterface;
        private readonly Type dependencyLocatorInterface;
        private readonly Type dependencyInterface;
        private readonly Type multiInstanceDependencyInterface;
        private readonly Type disposableInterface;
        private readonly Type getSettingsInterface;
        private readonly Type healthCheckInterface;
        private readonly Type interceptableInterface;
        private readonly Type repositoryInterface;
        private readonly Type singletonInterface;
        private readonly Type transientInterface;
        private readonly Type extensionInterface;
        private readonly Type settingsGroupInterface;
        /// <summary>
        /// The IOC container
        /// </summary>
        protected readonly IIocContainer IocContainer;
        /// <summary>
        /// Kept as is if the caller assigns it before RegisterDependencies runs; otherwise that
        /// method points it at BootStrapper.GetSystemSetting.
        /// </summary>
        internal Func<string, string, string, string> GetSystemSettingFunc;
        /// <summary>
        /// Backing cache for BaseNonExtensibleInterfaces; it stays null until that property is
        /// first read.
        /// </summary>
        private IEnumerable<Type> baseNonExtensibleInterfaces;
        private readonly IAssemblyProvider assemblyProvider;

        /// <summary>
        /// When true, types are read with TryGetTypesFromAssembly, which is handed a logger, rather
        /// than with GetTypesWithLoaderExceptions; the constructor sets it from whether
        /// AssemblyLocator has a logger.
        /// </summary>
        internal bool UseTryGetAssemblies { get; set; }

        public DependencyRegistrar(IIocContainer iocContainer, Type controllerInterface)
        {
            this.controllerInterface = controllerInterface;
            this.dependencyLocatorInterface = typeof(IDependencyLocator);
            this.dependencyInterface = typeof(IDependency);
            this.multiInstanceDependencyInterface = typeof(IMultiInstanceDependency);
            this.disposableInterface = typeof(IDisposable);
            this.getSettingsInterface = typeof(ISettingsService);
            this.healthCheckInterface = typeof(IHealthCheck);
            this.interceptableInterface = typeof(IInterceptable);
            this.repositoryInterface = typeof(IRepository<>);
            this.singletonInterface = typeof(ISingletonLifetime);
            this.transientInterface = typeof(ITransientLifetime);
            this.extensionInterface = typeof(IExtension);
            this.settingsGroupInterface = typeof(ISettingsGroup);
            this.IocContainer = iocContainer;
            this.UseTryGetAssemblies = AssemblyLocator.AdditionalMessageLogger != null;
            // The provider is fetched once, so scanning and the registered IAssemblyProvider
            // factory share the same instance.
            this.assemblyProvider = AssemblyLocator.GetAssemblyProvider();
        }

        /// <summary>
        /// Computed on first read and then cached. It holds every interface deriving from
        /// IDependency in the non-extension assemblies, minus the marker interfaces themselves and
        /// any interface deriving from IExtension. GetDependency rejects any class from the
        /// extensions assembly that implements one of these.
        /// </summary>
        private IEnumerable<Type> BaseNonExtensibleInterfaces =>
            this.baseNonExtensibleInterfaces
            ?? (this.baseNonExtensibleInterfaces = this.GetPotentialDependencyAssembliesWithoutExtensions()
                .SelectMany(
                    o =>
                    {
                        var types = this.UseTryGetAssemblies
                                    ? o.TryGetTypesFromAssembly(AssemblyLocator.AdditionalMessageLogger)
                                    : o.GetTypesWithLoaderExceptions();
                        return types.Where(
                            d => d.IsInterface
                                 && this.dependencyInterface.IsAssignableFrom(d)
                                 && d != this.dependencyInterface
                                 && d != this.multiInstanceDependencyInterface
                                 && d != this.interceptableInterface
                                 && d != this.singletonInterface
                                 && d != this.transientInterface
                                 && !this.extensionInterface.IsAssignableFrom(d));
                    }));

        /// <summary>
        /// Being virtual, a derived registrar can supply another set; the base version returns
        /// every potential dependency assembly except the provider's extensions assembly.
        /// </summary>
        protected virtual IEnumerable<Assembly> GetPotentialDependencyAssembliesWithoutExtensions()
        {
            var extensionsAssembly = this.assemblyProvider.ExtensionsAssembly;

            return this.assemblyProvider.PotentialDependencyAssemblies.Where(o => o != extensionsAssembly);
        }

        /// <summary>
        /// Registers the IoC container dependencies.
        /// </summary>
        public void RegisterDependencies()
        {
            this.IocContainer.RegisterFactory(typeof(IAssemblyProvider), _ => this.assemblyProvider);
            // AutoMapper's mapper, as its callers take it: the static one that the mapper startup
            // tasks build (StaticMapper.Apply).
            this.IocContainer.RegisterFactory(typeof(AutoMapper.IMapper), _ => AutoMapper.Mapper.Instance);

            this.IocContainer.SetHttpContextWrapper();

            if (this.GetSystemSettingFunc == null)
            {
                this.GetSystemSettingFunc = BootStrapper.GetSystemSetting;
            }

            // Every type is registered before FinalizeContainer is called, and nothing is
            // registered after it.
            var dependencies = this.GetDependencies();
            this.RegisterDependencies(dependencies);

            this.IocContainer.FinalizeContainer();
        }

        protected IEnumerable<Dependency> GetDependencies()
        {
            var timer = Stopwatch.StartNew();
            var dependencies = new List<Dependency>();

            foreach (var assembly in this.assemblyProvider.PotentialDependencyAssemblies)
            {
                // When UseTryGetAssemblies is set, LogMessage is passed as the logger for types
                // that fail to load.
                var types = this.UseTryGetAssemblies
                    ? assembly.TryGetTypesFromAssembly(LogMessage)
                    : assembly.GetTypesWithLoaderExceptions();

                // Keeps concrete classes implementing the dependency, controller or dependency
                // locator interface. GetDependency returns null for excluded or rejected types and
                // those are dropped, so the list holds only types to register.
                dependencies.AddRange(types.Where(o => o.IsClass && !o.IsAbstract &&
                                                       (this.dependencyInterface.IsAssignableFrom(o) ||
                                                        this.controllerInterface.IsAssignableFrom(o) ||
                                                        this.dependencyLocatorInterface.IsAssignableFrom(o))).Select(this.GetDependency).Where(dependency => dependency != null));
            }

            timer.Stop();
            LogMessage("INFO", string.Format("Time to get all Dependency Types {0}", timer.ElapsedMilliseconds));

            return dependencies;
        }

        protected Dependency GetDependency(Type dependencyType)
        {
            return this.GetDependency(dependencyType, dependencyType.Assembly.GetName().Name);
        }

        internal Dependency GetDependency(Type dependencyType, string assemblyName)
        {
            // Read with inherit false, so DependencyExclude on a base class does not exclude a
            // derived class.
            var dependencyExclude = dependencyType.GetCustomAttribute<DependencyExclude>(false);
            if (dependencyExclude != null)
            {
                return null;
            }

            // Types whose full name starts with "jalnotec." default to order 999, others to 500, so
            // outside types sort ahead of platform types.
            var isJalnotecMaintained = dependencyType.FullName.ToLowerInvariant().StartsWith("jalnotec.");
            // The name test is case-insensitive; each failed check is logged as ERROR and the type
            // is not registered.
            if (assemblyName.EqualsIgnoreCase("extensions"))
            {
                if (this.ImplementsNonExtensibleInterface(dependencyType))
                {
                    LogMessage("ERROR", dependencyType.Name + " is attempting to implement an interface that is not extensible.");
                    return null;
                }

                // BaseType is compared exactly, so a settings group that derives from
                // BaseSettingsGroup through an intermediate class is rejected too.
                if (this.settingsGroupInterface.IsAssignableFrom(dependencyType) && dependencyType.BaseType != typeof(BaseSettingsGroup))
                {
                    LogMessage("ERROR", dependencyType.Name + " must inherit from BaseSettingsGroup.");
                    return null;
                }
            }

            // A DependencyOrder attribute on the type itself replaces the default; for example,
            // [DependencyOrder(100)] on a jalnotec type gives 100, not 999.
            var order = isJalnotecMaintained ? 999 : 500;
            var orderAttribute = dependencyType.GetCustomAttribute<DependencyOrder>(false);
            if (orderAttribute != null)
            {
                order = orderAttribute.Order;
            }

            // Name precedence: an explicit DependencyName comes first. Otherwise controllers use
            // the type name with every "Controller" removed (ProductController becomes Product),
            // and multi-instance dependencies use the type name. Any other type stays unnamed
            // (null).
            string name = null;
            var nameAttribute = dependencyType.GetCustomAttribute<DependencyName>(false);
            if (nameAttribute != null)
            {
                name = nameAttribute.Name;
            }
            else if (this.controllerInterface.IsAssignableFrom(dependencyType))
            {
                name = dependencyType.Name.Replace("Controller", string.Empty);
            }
            else if (this.multiInstanceDependencyInterface.IsAssignableFrom(dependencyType))
            {
                name = dependencyType.Name;
            }

            // Controller names are lowercased even when they come from DependencyName, so
            // ProductController registers as "product".
            if (name != null && this.controllerInterface.IsAssignableFrom(dependencyType))
            {
                name = name.ToLower();
            }

            return new Dependency(order, name, dependencyType);
        }

        private bool ImplementsNonExtensibleInterface(Type dependencyType)
        {
            // True when the type is assignable to any interface in the cached list, including
            // through a derived interface it implements.
            return this.BaseNonExtensibleInterfaces.Any(o => o.IsAssignableFrom(dependencyType));
        }

        protected void RegisterDependencies(IEnumerable<Dependency> dependencies)
        {
            var timer = Stopwatch.StartNew();
            // Registration runs from the highest Order down, so a type at 999 goes before one at
            // 500. Ties are broken by full type name, so the order does not depend on assembly
            // scan order.
            foreach (var dependency in dependencies.OrderByDescending(d => d.Order).ThenBy(d => d.Type.FullName))
            {
                var systemSettingAttribute = dependency.Type.GetCustomAttribute<DependencySystemSetting>(false);
                if (systemSettingAttribute != null)
                {
                    // A system-setting type is named GroupType_Name_Value (for example,
                    // Payment_Gateway_Card), replacing any name from GetDependency;
                    // RegisterSystemSettingFactory later builds the same key from the live setting
                    // value. Multi-instance types get _TypeName appended so that several classes
                    // sharing one value keep distinct names.
                    dependency.Name = systemSettingAttribute.GroupType + "_" + systemSettingAttribute.Name + "_" + systemSettingAttribute.Value;
                    if (this.multiInstanceDependencyInterface.IsAssignableFrom(dependency.Type))
                    {
                        dependency.Name += "_" + dependency.Type.Name;
                    }
                }

                this.RegisterDependency(dependency);
            }
            timer.Stop();
            LogMessage("INFO", string.Format("Time to register all Dependencies {0}", timer.ElapsedMilliseconds));
        }

        internal void RegisterDependency(Dependency dependency)
        {
            // Any class whose name starts with "Testable" (case-sensitive) is skipped, with no
            // registration and no log.
            if (dependency.Type.Name.StartsWith("Testable"))
            {
                return;
            }

            var interfaces = dependency.Type.GetInterfaces().Where(i => i != this.disposableInterface).ToList();

            // A class implementing IAlternateCartOrderCreator is registered under that interface
            // only, with its dependency name, and gets none of the registrations below.
            if (interfaces.Any(o => o == typeof(IAlternateCartOrderCreator)))
            {
                this.IocContainer.RegisterType(typeof(IAlternateCartOrderCreator), dependency.Type, dependency.Name);
                return;
            }

            // Strips the marker interfaces plus ISettingsService and IHealthCheck, which are
            // registered separately at the end; what remains are the candidate service interfaces.
            var serviceTypes = interfaces.Where(i => i != this.dependencyInterface && i != this.singletonInterface && i != this.transientInterface && i != this.interceptableInterface && i != this.getSettingsInterface && i != this.healthCheckInterface && i != this.extensionInterface).ToList();

            // An interface that another of them derives from (IHandler below IHandler<TIn, TOut>) is
            // no choice: which one comes first in GetInterfaces differs between runtimes. The
            // controller interface stays one (an MVC controller's IAsyncController derives from it).
            // Among the rest, the class's own interface (IUrlService for UrlService) comes first, as the
            // declaration order puts it on .NET.
            serviceTypes = serviceTypes.Where(i => i == this.controllerInterface || !serviceTypes.Any(o => o != i && i.IsAssignableFrom(o))).OrderBy(i => i.Name != "I" + dependency.Type.Name).ToList();

            // A class whose only non-marker interface is IHealthCheck, such as
            // BootstrapperHealthCheck, is registered under IHealthCheck. If unnamed, it is named
            // after its type, so several health checks do not share one default name.
            if (!serviceTypes.Any() && interfaces.Any(i => i == this.healthCheckInterface))
            {
                serviceTypes.Add(this.healthCheckInterface);
                dependency.Name = dependency.Name ?? dependency.Type.Name;
            }

            // Service type choice in order: repository interface, controller interface, dependency
            // locator interface, interface carrying a lifetime or interception marker, interface deriving IDependency, then any
            // interface.
            var serviceType = serviceTypes.FirstOrDefault(
                i => i.GetInterfaces().Any(
                    ci => ci.Name == this.repositoryInterface.Name));

            if (serviceType != null)
            {
                // The class is registered here under the closed IRepository<T>. Because
                // serviceType stays set, it is also registered under its own repository interface
                // at the common registration below.
                var repoInterface = serviceType.GetInterfaces().First(
                    i => i.Name == this.repositoryInterface.Name);

                this.IocContainer.RegisterType(repoInterface, dependency.Type, dependency.Name);
            }

            if (serviceType == null)
            {
                serviceType = serviceTypes.FirstOrDefault(i => i.Name == this.controllerInterface.Name);
            }

            // A dependency locator, which GetDependencies takes for that interface, is registered
            // under it, whatever else it implements.
            if (serviceType == null)
            {
                serviceType = serviceTypes.FirstOrDefault(i => i == this.dependencyLocatorInterface);
            }

            if (serviceType == null)
            {
                serviceType = serviceTypes.FirstOrDefault(
                    i => i.GetInterfaces().Any(
                        ci => ci == this.singletonInterface || ci == this.transientInterface
                            || ci == this.interceptableInterface));
            }

            if (serviceType == null)
            {
                serviceType =
                    serviceTypes.FirstOrDefault(
                        i => i.GetInterfaces().Any(ci => ci == this.dependencyInterface));
            }

            if (serviceType == null)
            {
                serviceType = serviceTypes.FirstOrDefault();
            }

            // With nothing left to register under, the type is logged as WARN and not registered
            // at all.
            if (serviceType == null)
            {
                LogMessage("WARN", "Unable to find service type interface for " + dependency.Type.FullName);
                return;
            }

            // FullName is null for a type built from generic parameters, such as IHandler<T> on an
            // open class Handler<T>; the open generic definition is registered instead.
            if (serviceType.FullName == null)
            {
                serviceType = serviceType.GetGenericTypeDefinition();
            }

            this.IocContainer.RegisterType(serviceType, dependency.Type, dependency.Name);
            // A task that starts and shuts down (CategoryMenuCacheStartupTask) is found in both lists: the
            // service type chosen above left it out of the other.
            foreach (var other in serviceTypes.Where(o => o != serviceType && this.multiInstanceDependencyInterface.IsAssignableFrom(o)))
            {
                this.IocContainer.RegisterType(other, dependency.Type, dependency.Name);
            }

            // For a system-setting type, this adds an unnamed factory on the service type that
            // returns the named implementation matching the current setting value.
            this.RegisterSystemSettingFactory(serviceType, dependency);

            // An extension interface marked DependencyThirdPartySearch also exposes the class
            // under each IDependency-derived interface it extends, other than IDependency and
            // IExtension. Each of those gets its own system-setting factory.
            if (serviceType.IsInterface && this.dependencyInterface.IsAssignableFrom(serviceType) && this.extensionInterface.IsAssignableFrom(serviceType) && serviceType.GetCustomAttribute<DependencyThirdPartySearch>(false) != null)
            {
                foreach (var o in serviceType.GetInterfaces().Where(o => o != this.dependencyInterface && o != this.extensionInterface && this.dependencyInterface.IsAssignableFrom(o)))
                {
                    this.IocContainer.RegisterType(o, dependency.Type, dependency.Name);
                    this.RegisterSystemSettingFactory(o, dependency);
                }
            }

            // Settings services register under ISettingsService by their dependency name, or by
            // type name when unnamed, so several can coexist.
            if (interfaces.Any(i => i == this.getSettingsInterface))
            {
                this.IocContainer.RegisterType(this.getSettingsInterface, dependency.Type, dependency.Name ?? dependency.Type.Name);
            }

            // Skipped when IHealthCheck was already the chosen service type, which would register
            // the class a second time under the same name.
            if (serviceType != this.healthCheckInterface && interfaces.Any(i => i == this.healthCheckInterface))
            {
                this.IocContainer.RegisterType(this.healthCheckInterface, dependency.Type, dependency.Name ?? dependency.Type.Name);
            }
        }

        /// <summary>
        /// Registers an unnamed factory on type that reads the setting at resolution time and
        /// resolves the GroupType_Name_Value registration made by RegisterDependencies. Types
        /// without the attribute are skipped. Multi-instance types are skipped too, because their
        /// names carry a _TypeName suffix that this key lacks.
        /// </summary>
        private void RegisterSystemSettingFactory(Type type, Dependency dependency)
        {
            var systemSettingAttribute = dependency.Type.GetCustomAttribute<DependencySystemSetting>(false);
            if (systemSettingAttribute == null)
            {
                return;
            }

            if (this.multiInstanceDependencyInterface.IsAssignableFrom(dependency.Type))
            {
                return;
            }

            this.IocContainer.RegisterFactory(type, dependencyLocator =>
            {
                // The settings group is found by class name GroupType + "Settings" (for example,
                // PaymentSettings), and the value is read from its property called Name; a missing
                // group, a missing property or a null value leaves value null.
                var container = dependencyLocator.GetAllInstances<ISettingsGroup>().FirstOrDefault(o => o.GetType().Name == systemSettingAttribute.GroupType + "Settings");

                string value = null;
                if (container != null)
                {
                    var prop = container.GetType().GetProperties().FirstOrDefault(o => o.Name == systemSettingAttribute.Name);
                    if (prop != null)
                    {
                        value = prop.GetValue(container)?.ToString();
                    }
                }

                // Falls back to the system setting provider under the key GroupType_Name, with the
                // attribute's Value as the default, so an unset setting selects the implementation
                // registered for that default.
                value = value ?? dependencyLocator.GetInstance<ISystemSettingProvider>().GetValue<string>(
                systemSettingAttribute.GroupType + "_" + systemSettingAttribute.Name,
                systemSettingAttribute.Value,
                false,
                default(Guid?));

                // For example, a live value of Card gives Payment_Gateway_Card, which is the name
                // RegisterDependencies gave the class whose attribute Value is Card.
                var identifier = systemSettingAttribute.GroupType + "_" + systemSettingAttribute.Name + "_" + value;

                try
                {
                    return dependencyLocator.GetInstance(type, identifier);
                }
                catch (Exception ex)
                {
                    // Any resolution failure, such as no class registered for the current value,
                    // surfaces as an ActivationException naming the type and key, with the
                    // original exception as the inner exception.
                    throw
                        new ActivationException(
                                                string.Format(
                                                    "Unable to locate the {0} registered with the key '{1}'",
                                                    type, identifier), ex);
                }
            });
        }

        /// <summary>
        /// Sends the message to AssemblyLocator's logger when one is set. When a connection string
        /// is present, it also inserts one ApplicationLog row per message over a new connection;
        /// with a blank connection string, only the logger sees the message.
        /// </summary>
        private static void LogMessage(string type, string message)
        {
            AssemblyLocator.AdditionalMessageLogger?.Invoke(type, message);
            var connectionString = ConnectionStringProvider.Current.ConnectionString;
            if (connectionString.IsBlank())
            {
                return;
            }

            var applicationLog = new ApplicationLog
            {
                Source = "DependencyRegistrar",
                Host = string.Empty,
                LogDate = DateTime.UtcNow.Date,
                Message = message,
                CreatedOn = DateTime.UtcNow.Date,
                Type = type,
                CreatedBy = string.Empty,
                ModifiedBy = string.Empty
            };
            using (var sqlConnection = DbConnectionFactory.Create(connectionString))
            {
                sqlConnection.Open();
                using (var sqlCommand = sqlConnection.CreateCommand())
                {
                    sqlCommand.CommandText = "INSERT INTO ApplicationLog(Source, Message, Type, CreatedBy, ModifiedBy, Host, ElmahErrorId) VALUES(@Source, @Message, @Type, @CreatedBy, @ModifiedBy, @Host, @ElmahErrorId)";
                    DbConnectionFactory.AddParameter(sqlCommand, "@Source", applicationLog.Source);
                    DbConnectionFactory.AddParameter(sqlCommand, "@Message", applicationLog.Message);
                    DbConnectionFactory.AddParameter(sqlCommand, "@Type", applicationLog.Type);
                    DbConnectionFactory.AddParameter(sqlCommand, "@CreatedBy", (applicationLog.CreatedBy ?? applicationLog.Source));
                    DbConnectionFactory.AddParameter(sqlCommand, "@ModifiedBy", (applicationLog.ModifiedBy ?? applicationLog.Source));
                    DbConnectionFactory.AddParameter(sqlCommand, "@Host", string.Empty);
                    DbConnectionFactory.AddParameter(sqlCommand, "@ElmahErrorId", DBNull.Value);
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Order and Name are settable because RegisterDependencies replaces Name for
        /// system-setting types and RegisterDependency fills it in for unnamed health checks.
        /// </summary>
        public class Dependency
        {
            public int Order { get; set; }

            public string Name { get; set; }

            public Type Type { get; set; }

            public Dependency(int order, string name, Type type)
            {
                this.Order = order;
                this.Name = name;
                this.Type = type;
            }
        }
    }
}
