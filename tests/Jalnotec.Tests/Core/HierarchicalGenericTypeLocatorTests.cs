/*
 * Checks that HierarchicalGenericTypeLocator finds implementations of an open generic interface
 * closed over a type or over one of its base types. It scans this test assembly for candidates and
 * creates them through the dependency locator mock. LocateInstancesFor is expected to return every
 * match along the type chain sorted by DependencyOrder. LocateInstanceFor is expected to take the
 * one nearest the given type, or null.
 */
namespace Jalnotec.Tests.Core
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Reflection;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Interfaces.Dependency;
    using Moq;
    using Xunit;

    public class HierarchicalGenericTypeLocatorTests
    {
        public interface IPageFilter<T>
        {
        }

        public class BasePage
        {
        }

        public class ProductPage : BasePage
        {
        }

        public class OtherPage
        {
        }

        /// <summary>
        /// Order 5 is lower than ForProductPages' 10, so the base-type filter comes first.
        /// </summary>
        [DependencyOrder(5)]
        public class ForAllPages : IPageFilter<BasePage>
        {
        }

        [DependencyOrder(10)]
        public class ForProductPages : IPageFilter<ProductPage>
        {
        }

        /// <summary>
        /// This closes over an unrelated type, so it checks that filters for other types are left
        /// out.
        /// </summary>
        [DependencyOrder(1)]
        public class ForOtherPages : IPageFilter<OtherPage>
        {
        }

        private static HierarchicalGenericTypeLocator Locator()
        {
            // Only this assembly is scanned, so these nested classes are the only candidates.
            var assemblies = new ReadOnlyCollection<Assembly>(new[] { typeof(HierarchicalGenericTypeLocatorTests).Assembly });
            var assemblyProvider = new Mock<IAssemblyProvider>();
            assemblyProvider.Setup(o => o.PotentialDependencyAssemblies).Returns(assemblies);
            var dependencyLocator = new Mock<IDependencyLocator>();
            // Each found type is created directly through its parameterless constructor.
            dependencyLocator.Setup(o => o.GetInstance(It.IsAny<Type>())).Returns((Type type) => Activator.CreateInstance(type));
            return new HierarchicalGenericTypeLocator(dependencyLocator.Object, assemblyProvider.Object);
        }

        [Fact]
        public void LocateInstancesFor_FindsTheImplementationsForTheTypeAndItsBaseTypes_ByOrder()
        {
            var filters = Locator().LocateInstancesFor(typeof(ProductPage), typeof(IPageFilter<>)).ToList();

            Assert.Equal(new[] { typeof(ForAllPages), typeof(ForProductPages) }, filters.Select(o => o.GetType()));
        }

        [Fact]
        public void LocateInstanceFor_TakesTheNearestTypeThatHasOne_AndNullWhenNoneHas()
        {
            var locator = Locator();

            Assert.IsType<ForProductPages>(locator.LocateInstanceFor(typeof(ProductPage), typeof(IPageFilter<>)));
            Assert.IsType<ForAllPages>(locator.LocateInstanceFor(typeof(BasePage), typeof(IPageFilter<>)));
            // Neither string nor its base types have a filter in this assembly, so the result is
            // null.
            Assert.Null(locator.LocateInstanceFor(typeof(string), typeof(IPageFilter<>)));
        }
    }
}
