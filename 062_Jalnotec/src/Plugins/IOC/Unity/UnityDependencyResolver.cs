/*
 * Web API dependency resolver over a Unity container. Lookups at the root turn
 * ResolutionFailedException into null. BeginScope hands back one shared scope whose lookups go
 * straight to the same container without catching failures, and whose Dispose does nothing, so
 * object lifetimes come from the container's lifetime managers alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http.Dependencies;
using Unity;
using Unity.Resolution;

namespace Jalnotec.Plugins.IOC.Unity
{
	public sealed class UnityDependencyResolver : IDependencyResolver
	{
		private readonly IUnityContainer container;
		private readonly SharedDependencyScope sharedScope;

		public UnityDependencyResolver(IUnityContainer container)
		{
			this.container = container ?? throw new ArgumentNullException(nameof(container));
			sharedScope = new SharedDependencyScope(container);
		}

		public IDependencyScope BeginScope()
		{
			return sharedScope;
		}

		/// <summary>
		/// This disposes the container itself, which the shared scope also uses.
		/// </summary>
		public void Dispose()
		{
			container.Dispose();
			sharedScope.Dispose();
		}

		public object GetService(Type serviceType)
		{
			try
			{
				return container.Resolve(serviceType);
			}
			catch (ResolutionFailedException)
			{
				return null;
			}
		}

		public IEnumerable<object> GetServices(Type serviceType)
		{
			try
			{
				// ResolveAll gives the named registrations only; the unnamed one that the dependency
				// registrar makes (GlobalExceptionLogger for Web API's IExceptionLogger) comes first.
				var services = container.ResolveAll(serviceType);
				// Example: with one unnamed and two named registrations, the unnamed instance
				// comes first and the two named ones follow.
				return container.IsRegistered(serviceType) ? new[] { container.Resolve(serviceType) }.Concat(services) : services;
			}
			catch (ResolutionFailedException)
			{
				// A resolution failure caught here gives null rather than an empty sequence.
				return null;
			}
		}

		/// <summary>
		/// Returned for every BeginScope call; unlike the resolver, its GetServices leaves out the
		/// unnamed registration and lets resolution failures propagate.
		/// </summary>
		private sealed class SharedDependencyScope : IDependencyScope
		{
			private IUnityContainer container;

			public SharedDependencyScope(IUnityContainer container)
			{
				this.container = container;
			}

			public object GetService(Type serviceType)
			{
				return container.Resolve(serviceType);
			}

			public IEnumerable<object> GetServices(Type serviceType)
			{
				return container.ResolveAll(serviceType);
			}

			public void Dispose()
			{
			}
		}
	}
}
