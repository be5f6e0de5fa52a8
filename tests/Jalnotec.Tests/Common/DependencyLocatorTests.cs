/*
 * Names TestLocatorFactory for the whole test assembly through the assembly attribute. The tests
 * check that DependencyLocator.Current comes from that factory, is kept, and resolves through the
 * process-wide CommonServiceLocator provider. KeyedServiceLocator answers from a dictionary keyed
 * by type and name, so each lookup path can be checked against known registrations.
 * SetLocatorProvider changes static state shared by everything that reads the provider.
 */
[assembly: Jalnotec.Common.Dependencies.DependencyLocatorFactory(DependencyLocatorFactoryType = typeof(Jalnotec.Tests.Common.DependencyLocatorTests.TestLocatorFactory), SortOrder = 1)]

namespace Jalnotec.Tests.Common
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using CommonServiceLocator;
	using Jalnotec.Common.Dependencies;
	using Xunit;

	public class DependencyLocatorTests
	{
		public class TestLocator : DefaultDependencyLocator
		{
		}

		public class TestLocatorFactory : IDependencyLocatorFactory
		{
			public IDependencyLocator CreateDependencyLocator() => new TestLocator();
		}

		/// <summary>Stands for the container's service locator: registrations by type and key.</summary>
		private class KeyedServiceLocator : ServiceLocatorImplBase
		{
			/// <summary>
			/// Each key pairs the service type with a registration name; a null name is the default
			/// registration.
			/// </summary>
			public readonly Dictionary<(Type, string), object> Registrations = new Dictionary<(Type, string), object>();

			protected override object DoGetInstance(Type serviceType, string key)
			{
				// A missing pair throws here, and ServiceLocatorImplBase wraps that in its own
				// ActivationException. That wrapper is the inner exception asserted below.
				return this.Registrations.TryGetValue((serviceType, key), out var instance) ? instance : throw new KeyNotFoundException(key);
			}

			protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
			{
				// Returns every registration of the type, named or not.
				return this.Registrations.Where(o => o.Key.Item1 == serviceType).Select(o => o.Value);
			}
		}

		[Fact]
		public void Current_IsMadeByTheFactoryAnAssemblyNames_AndResolvesFromTheContainer()
		{
			var container = new KeyedServiceLocator();
			container.Registrations[(typeof(string), null)] = "default";
			container.Registrations[(typeof(string), "named")] = "named";
			ServiceLocator.SetLocatorProvider(() => container);

			var locator = DependencyLocator.Current;

			Assert.IsType<TestLocator>(locator);
			// A second read returns the same object, so Current is created once and kept.
			Assert.Same(locator, DependencyLocator.Current);
			Assert.Equal("default", locator.GetInstance<string>());
			Assert.Equal("named", locator.GetInstance(typeof(string), "named"));
			Assert.Equal(new object[] { "default", "named" }, locator.GetAllInstances<string>());
			// Through IServiceProvider, a type with no registration gives null instead of
			// throwing.
			Assert.Equal("default", ((IServiceProvider)locator).GetService(typeof(string)));
			Assert.Null(((IServiceProvider)locator).GetService(typeof(int)));

			// An unregistered key fails with the platform's own ActivationException, which callers catch
			// to fall back to a default registration.
			var exception = Assert.Throws<Jalnotec.Common.Dependencies.ActivationException>(() => locator.GetInstance<string>("missing"));
			// The Jalnotec exception wraps the CommonServiceLocator one rather than replacing it.
			Assert.IsType<CommonServiceLocator.ActivationException>(exception.InnerException);
		}

		[Fact]
		public void FactoryAttribute_BuildsItsFactoryFromTheNamedType_OrFailsWithoutOne()
		{
			var byType = new DependencyLocatorFactoryAttribute { DependencyLocatorFactoryType = typeof(TestLocatorFactory) };
			Assert.IsType<TestLocatorFactory>(byType.Factory);
			// With a type named, Factory is created once and then reused.
			Assert.Same(byType.Factory, byType.Factory);

			var generic = new DependencyLocatorFactoryAttribute<TestLocatorFactory>();
			// The generic attribute returns a new factory on every read.
			Assert.NotSame(generic.Factory, generic.Factory);

			// With no type set, reading Factory throws.
			Assert.Throws<NotImplementedException>(() => new DependencyLocatorFactoryAttribute().Factory);
		}
	}
}
