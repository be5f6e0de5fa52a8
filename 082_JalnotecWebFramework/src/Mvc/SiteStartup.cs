/*
 * Boots the web application from the OWIN pipeline in a fixed order and records the running
 * instance in Instance. It hooks assembly resolution and the PreStartup hook, tags and configures
 * log4net, and builds the Unity container. It then configures Web API, MVC areas, routes,
 * validators, global filters and the controller factory. Finally it runs PostStartup inside one
 * unit of work that is saved and closed. Subclasses change behaviour through the virtual hooks,
 * each called at one point in that sequence.
 */
namespace Jalnotec.WebFramework.Mvc
{
    using System;
    using System.Data.SqlClient;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Web.Http;
    using System.Web.Mvc;
    using System.Web.Routing;

    using FluentValidation.Mvc;
    using Jalnotec.Common;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Logging;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Plugins.IOC.Unity;
    using Jalnotec.WebFramework.Attributes;
    using Jalnotec.WebFramework.Routing;
    using Log4NetLoggerLog4NetJalnotecLogger = Jalnotec.Common.Logging.Log4NetJalnotecLogger;

    using Owin;

    public class SiteStartup
    {
        #region Constructors

        public static SiteStartup Instance { get; private set; }

        #endregion

        #region Public Methods

        public virtual void Run(IAppBuilder app)
        {
            Instance = this;
            // Hooked before the PreStartup hook and container setup, so assemblies loaded by them
            // can be resolved through AssemblyLocator.
            AppDomain.CurrentDomain.AssemblyResolve += this.AssemblyResolveEventHandler;
            this.PreStartup();

            var builder = new SqlConnectionStringBuilder(ConnectionStringProvider.Current.ConnectionString);
            
            // Tags the log4net context with the database name, turning each run of
            // non-alphanumeric characters into one underscore and lowercasing it: "Shop-Dev DB"
            // becomes "shop_dev_db". Both properties are set before log4net is configured.
            log4net.GlobalContext.Properties["projectid"] = Regex.Replace(builder.InitialCatalog, "[^0-9a-zA-Z]+", "_").ToLower();
            log4net.GlobalContext.Properties["environment"] = AppSettingProvider.Current["Environment"];
            
            log4net.Config.XmlConfigurator.Configure();

            var unityIocContainer = new UnityIocContainer();
            // Configured before Web API so the dependency resolver, bootstrapper and validator
            // factory below all share this container.
            unityIocContainer.Configure();

            GlobalConfiguration.Configure(config =>
            {
                // Optional hook; it is skipped when no action has been assigned.
                ConfigureWepApiFilters?.Invoke(config);
                config.DependencyResolver = new UnityDependencyResolver(unityIocContainer.UnityContainer);
                // The API answers by the camelCase names that the theme's templates read (product.productDetailUrl),
                // and a [Serializable] DTO (ProductPriceDto) by its properties, not its fields.
                config.Formatters.JsonFormatter.SerializerSettings.ContractResolver = new Newtonsoft.Json.Serialization.DefaultContractResolver { NamingStrategy = new Newtonsoft.Json.Serialization.CamelCaseNamingStrategy() };
                // The API controllers answer through their route attributes, which base controllers
                // pass on to the controllers that derive from them.
                config.MapHttpAttributeRoutes(new InheritanceDirectRouteProvider());

                var bootStrapper = new BootStrapper(new DependencyRegistrar(unityIocContainer, typeof(IController)));
                // Boot runs inside the Configure callback; Web API finishes initializing the
                // configuration only after this callback returns.
                bootStrapper.Boot(app, config);
            });

            AreaRegistration.RegisterAllAreas();

            // Areas are registered first, so their routes sit ahead of everything RegisterRoutes
            // adds.
            this.RegisterRoutes();

            FluentValidationModelValidatorProvider.Configure(provider =>
            {
                provider.ValidatorFactory = new IocValidatorFactory(unityIocContainer, DependencyLocator.Current);
            });

            this.RegisterGlobalFilters(GlobalFilters.Filters);

            ControllerBuilder.Current.SetControllerFactory(new IocControllerFactory(DependencyLocator.Current));

            // PostStartup works through this one unit of work, which is saved and closed only
            // after the hook returns, so whatever the hook changes through it is persisted at that
            // point.
            var unitOfWork = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();

            this.PostStartup(unitOfWork);

            unitOfWork.Save();
            unitOfWork.Close();

            // A delegate rather than a value, so the setting is read each time the logger calls it
            // and a changed setting takes effect without a restart.
            Log4NetLoggerLog4NetJalnotecLogger.DuplicateLogMinutes = () => SettingsGroupProvider.Current.Get<TroubleshootingSettings>().DuplicateLogMinutes;
        }

        #endregion

        #region Configurations

        /// <summary>
        ///  Allow to modify Wep Api Filters
        /// </summary>
        internal static Action<HttpConfiguration> ConfigureWepApiFilters { get; set; }

        #endregion

        #region Virtual

        /// <summary>
        /// Pre Startup points
        /// </summary>
        protected virtual void PreStartup()
        {

        }

        /// <summary>
        /// Post Startup 
        /// </summary>
        protected virtual void PostStartup(IUnitOfWork unitOfWork)
        {

        }

        /// <summary>
        /// Registe Global Filters
        /// </summary>
        protected virtual void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            // An override that skips the base call drops this error-logging filter.
            filters.Add(new HandleErrorWithLoggingAttribute());
        }

        /// <summary>
        /// Register WebSite Routes
        /// </summary>
        protected virtual void RegisterRoutes()
        {
            // Redirects are registered before custom routes, and custom routes before the
            // provider's own, so a subclass's routes outrank the framework routes but not the HTML
            // redirect catch-all.
            var routeProvider = DependencyLocator.Current.GetInstance<IRouteProvider>();

            routeProvider.RegisterHtmlRedirectRoute(RouteTable.Routes);
            this.RegisterCustomRoutes(RouteTable.Routes, routeProvider);
            routeProvider.RegisterRoutes(RouteTable.Routes);
        }

        /// <summary>
        /// Register Custom Routes
        /// </summary>
        protected virtual void RegisterCustomRoutes(RouteCollection routes, IRouteProvider routeProvider)
        {

        }

        /// <summary>
        /// Gets list of additional adminstrator authentication paths
        /// </summary>
        public virtual string[] GetAdditionalAdminAuthenticationPaths()
        {
            // Null, not an empty array, means there are no extra paths.
            return null;
        }

        #endregion

        #region Private Methods

        private Assembly AssemblyResolveEventHandler(object sender, ResolveEventArgs args)
        {
            // Matches on the simple name alone: "Foo, Culture=neutral" is looked up as "Foo",
            // ignoring version, culture and key.
            return AssemblyLocator.GetAssemblyByShortName(new AssemblyName(args.Name).Name);
        }

        #endregion
    }
}
