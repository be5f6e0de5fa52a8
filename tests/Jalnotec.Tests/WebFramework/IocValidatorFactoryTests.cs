/*
 * Checks how IocValidatorFactory gets a model's validator. It first asks the container whether
 * IValidator<T> is registered and resolves it through the dependency locator only when it is. A
 * second request for the same model returns the same instance, and a model with no registration
 * gets null.
 */
namespace Jalnotec.Tests.WebFramework
{
    using FluentValidation;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Plugins.Caching;
    using Jalnotec.WebFramework;
    using Moq;
    using Xunit;

    public class IocValidatorFactoryTests
    {
        public class Address
        {
        }

        public class Phone
        {
        }

        public class AddressValidator : AbstractValidator<Address>
        {
        }

        /// <summary>
        /// The factory is given a real PerRequestCacheManager rather than a mock, so that a second
        /// lookup can actually be answered from a cache.
        /// </summary>
        private static IocValidatorFactory Factory(Mock<IIocContainer> container, Mock<IDependencyLocator> locator)
        {
            locator.Setup(o => o.GetInstance<IPerRequestCacheManager>()).Returns(new PerRequestCacheManager());
            locator.Setup(o => o.GetInstance<IHierarchicalGenericTypeLocator>()).Returns(Mock.Of<IHierarchicalGenericTypeLocator>());
            return new IocValidatorFactory(container.Object, locator.Object);
        }

        [Fact]
        public void RegisteredValidator_IsResolvedOncePerRequest_UnregisteredOneMeansNoValidation()
        {
            var container = new Mock<IIocContainer>();
            var locator = new Mock<IDependencyLocator>();
            container.Setup(o => o.IsRegistered(typeof(IValidator<Address>), null)).Returns(true);
            // The lambda makes a new validator on every call, so the Assert.Same below can pass
            // only if the factory keeps the first instance.
            locator.Setup(o => o.GetInstance(typeof(IValidator<Address>))).Returns(() => new AddressValidator());
            var factory = Factory(container, locator);

            var first = factory.GetValidator<Address>();
            Assert.IsType<AddressValidator>(first);
            Assert.Same(first, factory.GetValidator<Address>());

            // Phone is never set up on the loose container mock, so IsRegistered reports false and
            // the factory returns null without asking the locator.
            Assert.Null(factory.GetValidator<Phone>());
            locator.Verify(o => o.GetInstance(typeof(IValidator<Phone>)), Times.Never());
        }
    }
}
