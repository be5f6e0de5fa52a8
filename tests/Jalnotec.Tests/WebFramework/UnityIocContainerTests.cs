// The container and CommonServiceLocator's locator are process-wide, and other tests set the locator
// too, so test classes don't run side by side.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Jalnotec.Tests.WebFramework
{
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Plugins.IOC.Unity;
    using Jalnotec.WebFramework.Mvc;
    using Xunit;

    /// <summary>
    /// Uses a real UnityIocContainer. Configure makes DependencyLocator.Current resolve from it,
    /// which is why each test reads the locator only after configuring.
    /// </summary>
    public class UnityIocContainerTests
    {
        /// <summary>
        /// The marker interface chooses the lifetime: ISingletonLifetime gives one instance,
        /// ITransientLifetime gives a new one per resolve, and plain IDependency gives one per
        /// request.
        /// </summary>
        public interface ISingletonService : ISingletonLifetime
        {
        }

        public interface ITransientService : ITransientLifetime
        {
        }

        public interface IRequestService : IDependency
        {
        }

        public class SingletonService : ISingletonService
        {
        }

        public class TransientService : ITransientService
        {
        }

        public class RequestService : IRequestService
        {
        }

        public class HomeController : Controller
        {
        }

        public class SearchController : Controller
        {
        }

        /// <summary>
        /// This context is needed only to build a RequestContext, and none of its members are
        /// overridden.
        /// </summary>
        private class Context : HttpContextBase
        {
        }

        /// <summary>
        /// Each test builds and configures its own container before registering anything.
        /// </summary>
        private static UnityIocContainer Configured()
        {
            var container = new UnityIocContainer();
            container.Configure();
            return container;
        }

        [Fact]
        public void RegisteredTypes_ResolveThroughTheDependencyLocator_WithTheLifetimeTheirMarkersAskFor()
        {
            var container = Configured();
            // RegisterType is given no lifetime, so the lifetime comes from the marker on the
            // service interface.
            container.RegisterType(typeof(ISingletonService), typeof(SingletonService));
            container.RegisterType(typeof(ITransientService), typeof(TransientService));
            container.RegisterType(typeof(IRequestService), typeof(RequestService));

            var locator = DependencyLocator.Current;
            // The container is resolvable from the locator as IIocContainer itself.
            Assert.IsType<UnityIocContainer>(locator.GetInstance<IIocContainer>());
            Assert.Same(locator.GetInstance<ISingletonService>(), locator.GetInstance<ISingletonService>());
            Assert.NotSame(locator.GetInstance<ITransientService>(), locator.GetInstance<ITransientService>());
            // Outside a request the per-request instance is kept in the fallback cache.
            Assert.Same(locator.GetInstance<IRequestService>(), locator.GetInstance<IRequestService>());

            // GetRegistrations reports the lifetime that each marker chose.
            var registrations = container.GetRegistrations();
            Assert.Equal(IocLifetime.Singleton, registrations.Single(o => o.FromType == typeof(ISingletonService)).Lifetime);
            Assert.Equal(IocLifetime.Transient, registrations.Single(o => o.FromType == typeof(ITransientService)).Lifetime);
            // The Name == null filter picks the unnamed registration in case a named one also
            // exists.
            Assert.Equal(IocLifetime.SingletonPerRequest, registrations.Single(o => o.FromType == typeof(IRequestService) && o.Name == null).Lifetime);
        }

        [Fact]
        public void NamedRegistrations_AreFoundByName_AndFieldMapReprocessDatasetIsLeftOutOfTheList()
        {
            var container = Configured();
            // The service is registered only under this name.
            container.RegisterType(typeof(IRequestService), typeof(RequestService), "FieldMapReprocessDataset");

            // IsRegistered compares the name, so the same type under another name reports false.
            Assert.True(container.IsRegistered(typeof(IRequestService), "FieldMapReprocessDataset"));
            Assert.False(container.IsRegistered(typeof(IRequestService), "Other"));
            Assert.IsType<RequestService>(DependencyLocator.Current.GetInstance<IRequestService>("FieldMapReprocessDataset"));
            // This one name is kept out of GetRegistrations even though it still resolves.
            Assert.DoesNotContain(container.GetRegistrations(), o => o.Name == "FieldMapReprocessDataset");
        }

        [Fact]
        public void ControllerFactory_ResolvesControllersByTheirLowercaseAreaAndName()
        {
            var container = Configured();
            // Controllers are registered under the lowercase controller name, with the area in
            // front as "area:name".
            container.RegisterType(typeof(IController), typeof(HomeController), "home");
            container.RegisterType(typeof(IController), typeof(SearchController), "admin:search");
            // The factory resolves through the locator, so it sees the registrations made above.
            var factory = new IocControllerFactory(DependencyLocator.Current);

            // With no area data token, "Home" becomes the key home.
            Assert.IsType<HomeController>(factory.CreateController(new RequestContext(new Context(), new RouteData()), "Home"));
            var areaRoute = new RouteData();
            areaRoute.DataTokens["area"] = "Admin";
            // The area is read from the route's DataTokens and lowercased along with the name, so
            // the key becomes admin:search.
            Assert.IsType<SearchController>(factory.CreateController(new RequestContext(new Context(), areaRoute), "Search"));
        }
    }
}
