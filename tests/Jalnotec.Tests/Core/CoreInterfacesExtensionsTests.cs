/*
 * Checks two extension methods. GetMappedTypes keeps only the concrete mapped types that derive
 * from a class or implement an interface. The per-request Get runs its factory only while the key
 * is missing. The second test backs the per-request cache mock with a dictionary so the
 * extension's contains, add and get calls hit real storage.
 */
namespace Jalnotec.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Moq;
    using Xunit;

    public class CoreInterfacesExtensionsTests
    {
        public interface IPriced
        {
        }

        /// <summary>
        /// Abstract, so it is a mapped type that must be left out.
        /// </summary>
        public abstract class PricedBase : IPriced
        {
        }

        public class Priced : PricedBase
        {
        }

        public class Unrelated
        {
        }

        [Fact]
        public void GetMappedTypes_KeepsConcreteMappedTypesOfTheBase_ForClassOrInterface()
        {
            var dataProvider = new Mock<IDataProvider>();
            dataProvider.Setup(o => o.GetAllMappedTypes())
                .Returns(new List<Type> { typeof(PricedBase), typeof(Priced), typeof(Unrelated) });

            // The abstract base itself and the unrelated type are dropped, leaving only Priced.
            Assert.Equal(new[] { typeof(Priced) }, dataProvider.Object.GetMappedTypes(typeof(PricedBase)));
            // Asking by the interface gives the same result as asking by the base class.
            Assert.Equal(new[] { typeof(Priced) }, dataProvider.Object.GetMappedTypes(typeof(IPriced)));
        }

        [Fact]
        public void PerRequestGet_RunsTheFactoryOnlyWhileTheKeyIsAbsent()
        {
            var store = new Dictionary<string, object>();
            var cache = new Mock<IPerRequestCacheManager>();
            // The mock's Contains, Add and Get all use the dictionary, so a value added once is
            // seen by later calls.
            cache.Setup(o => o.Contains(It.IsAny<string>())).Returns<string>(store.ContainsKey);
            cache.Setup(o => o.Add(It.IsAny<string>(), It.IsAny<object>())).Callback<string, object>((k, v) => store[k] = v);
            cache.Setup(o => o.Get<int>(It.IsAny<string>())).Returns<string>(k => (int)store[k]);
            var calls = 0;

            Assert.Equal(1, cache.Object.Get("key", () => ++calls));
            // The key is present now, so the stored 1 is returned and the factory does not run
            // again.
            Assert.Equal(1, cache.Object.Get("key", () => ++calls));
            Assert.Equal(1, calls);
        }
    }
}
