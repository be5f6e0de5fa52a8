/*
 * Implements the program's IIocContainer on one static Unity container that every instance shares.
 * Configure comes first: it adds interception with its two policies once, loads the config file
 * unless told not to, installs the common service locator and registers core services.
 * RegisterType picks a lifetime from marker interfaces on the implementation type and adds
 * interface interception with policy injection for interceptable types. GetRegistrations reports
 * what the container holds, mapped back to the program's lifetime enum, minus the entries
 * FilterRegistrations picks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using CommonServiceLocator;
using Microsoft.Practices.Unity.Configuration;
using Unity;
using Unity.Interception;
using Unity.Interception.ContainerIntegration;
using Unity.Interception.Interceptors.InstanceInterceptors.InterfaceInterception;
using Unity.Interception.PolicyInjection;
using Unity.Interception.PolicyInjection.MatchingRules;
using Unity.Lifetime;
using Unity.ServiceLocation;
using Jalnotec.Common;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.IocContainer.Unity.AOP;

namespace Jalnotec.Plugins.IOC.Unity
{
	public class UnityIocContainer : IIocContainer
	{
		/// <summary>
		/// Because it is static, every UnityIocContainer, including the ones Unity builds for
		/// IIocContainer, works on this same container.
		/// </summary>
		private static readonly IUnityContainer UnityContainerInstance = new UnityContainer();
		private readonly Type controllerInterface = typeof(IController);
		private readonly Type singletonInterface = typeof(ISingletonLifetime);
		private readonly Type transientInterface = typeof(ITransientLifetime);
		private readonly Type interceptableInterface = typeof(IInterceptable);
		public IUnityContainer UnityContainer => UnityContainerInstance;

		public void Configure()
		{
			// The services' [Transaction] methods run in the TransactionHandler (interceptable
			// registrations below are proxied through their interfaces).
			if (UnityContainer.Configure<Interception>() == null)
			{
				// Configure<Interception> returns null until the extension is added, so a second
				// Configure call does not add the policies again.
				UnityContainer.AddNewExtension<Interception>();
				// Each intercepted call of the program's services writes its performance and trace logs (debug level)
				// and its duration (Prometheus, api/v1/admin/metrics) through 045's handlers, outside its transaction.
				UnityContainer.Configure<Interception>().AddPolicy("Performance")
					.AddMatchingRule(new NamespaceMatchingRule("Jalnotec.*"))
					.AddCallHandler<PrometheusDurationHandler>()
					.AddCallHandler<PerformanceLogHandler>()
					.AddCallHandler<TraceLogHandler>();
				// The true flag makes the rule also match a TransactionAttribute inherited by the
				// method.
				UnityContainer.Configure<Interception>().AddPolicy("Transaction")
					.AddMatchingRule(new CustomAttributeMatchingRule(typeof(TransactionAttribute), true))
					.AddCallHandler<TransactionHandler>();
			}

			// Any value other than the exact string "false", including an unset variable, loads
			// the Unity section of the application configuration.
			if (Environment.GetEnvironmentVariable("UnityIocContainer_LoadConfiguration") != "false")
			{
				UnityContainer.LoadConfiguration();
			}

			var unityServiceLocator = new UnityServiceLocator(this.UnityContainer);
			// The provider lambda captures this one locator, so every later ServiceLocator.Current
			// call gets the same instance.
			ServiceLocator.SetLocatorProvider(() => unityServiceLocator);

			// This registration has no lifetime manager, so each resolve makes a new wrapper over
			// the same static container.
			UnityContainer.RegisterType<IIocContainer, UnityIocContainer>();
			UnityContainer.RegisterType<IServiceProvider, DefaultDependencyLocator>();
			UnityContainer.RegisterType<Microsoft.Extensions.DependencyInjection.IServiceScopeFactory, UnityServiceScopeFactory>();
			// The site's files, as the PDF services read them (their overlays).
			UnityContainer.RegisterInstance<Microsoft.Extensions.FileProviders.IFileProvider>(new Microsoft.Extensions.FileProviders.PhysicalFileProvider(AppDomain.CurrentDomain.BaseDirectory));
		}

		/// <summary>
		/// HttpContextBase, request and response are built per request from HttpContext.Current;
		/// outside a request the factories give null.
		/// </summary>
		public virtual void SetHttpContextWrapper()
		{
			UnityContainer.RegisterType<IHttpContextAccessor, HttpContextAccessor>();
			UnityContainer.RegisterFactory<HttpContextBase>((_, _, _) => HttpContext.Current is null ? null : new HttpContextWrapper(HttpContext.Current), new PerRequestLifetimeManager());
			UnityContainer.RegisterFactory<HttpRequestBase>((_, _, _) => HttpContext.Current is null ? null : new HttpContextWrapper(HttpContext.Current).Request, new PerRequestLifetimeManager());
			UnityContainer.RegisterFactory<HttpResponseBase>((_, _, _) => HttpContext.Current is null ? null : new HttpContextWrapper(HttpContext.Current).Response, new PerRequestLifetimeManager());
		}

		public void RegisterType(Type from, Type to, string name = null)
		{
			// Order of precedence: ISingletonLifetime wins; otherwise IController or
			// ITransientLifetime means transient; anything else gets a PerRequestLifetimeManager.
			// Example: a type that implements both ISingletonLifetime and ITransientLifetime
			// becomes a singleton.
			ITypeLifetimeManager lifetimeManager = singletonInterface.IsAssignableFrom(to) ? TypeLifetime.Singleton :
				controllerInterface.IsAssignableFrom(to) || transientInterface.IsAssignableFrom(to) ? (ITypeLifetimeManager)TypeLifetime.Transient :
					new PerRequestLifetimeManager();

			if (interceptableInterface.IsAssignableFrom(to) || GetIsInterceptable(to))
			{
				// Interface interception only proxies calls made through the from-type's interface
				// members, so only those calls reach the policies.
				UnityContainer.RegisterType(from, to, name, lifetimeManager, new Interceptor<InterfaceInterceptor>(), new InterceptionBehavior<PolicyInjectionBehavior>());
			}
			else
			{
				UnityContainer.RegisterType(from, to, name, lifetimeManager);
			}
		}

		public void RegisterFactory(Type type, Func<IDependencyLocator, object> factory)
		{
			// The factory receives DependencyLocator.Current at resolve time, and its result is
			// kept per request like the per-request type registrations.
			UnityContainer.RegisterFactory(type, (_, _, _) => factory(DependencyLocator.Current), new PerRequestLifetimeManager());
		}

		public void FinalizeContainer()
		{
		}

		/// <summary>
		/// If IsRegistered throws InvalidOperationException, it is retried once after 10 ms, and a
		/// second failure propagates.
		/// </summary>
		public bool IsRegistered(Type type, string name = null)
		{
			try
			{
				return UnityContainer.IsRegistered(type, name);
			}
			catch (InvalidOperationException)
			{
				Thread.Sleep(TimeSpan.FromMilliseconds(10));
				return UnityContainer.IsRegistered(type, name);
			}
		}

		public List<IocRegistration> GetRegistrations()
		{
			// ContainerControlledLifetimeManager maps to Singleton and PerRequestLifetimeManager
			// to SingletonPerRequest; any other manager, or none, maps to Transient.
			var registrations = UnityContainer.Registrations.Select(r =>
				new IocRegistration
				{
					FromType = r.RegisteredType,
					ToType = r.MappedToType,
					Name = r.Name,
					Lifetime = r.LifetimeManager is ContainerControlledLifetimeManager
						 ? IocLifetime.Singleton
						 : r.LifetimeManager is PerRequestLifetimeManager
							 ? IocLifetime.SingletonPerRequest
							 : IocLifetime.Transient,
				}).ToList();

			// The base filter returns objects taken from this same list, so each Remove finds its
			// entry.
			foreach (var item in FilterRegistrations(registrations))
			{
				registrations.Remove(item);
			}

			return registrations;
		}

		/// <summary>
		/// A type counts as interceptable when it, a base class or any interface it implements
		/// carries DependencyInterceptable.
		/// </summary>
		protected virtual bool GetIsInterceptable(Type type)
		{
			var result = type.GetCustomAttribute<DependencyInterceptable>(true) != null
				 || type.GetInterfaces().Any(interfaceType => interfaceType.GetCustomAttribute<DependencyInterceptable>(true) != null);

			return result;
		}

		/// <summary>
		/// Only the first registration named "FieldMapReprocessDataset" is returned for removal;
		/// any others with that name stay.
		/// </summary>
		protected virtual List<IocRegistration> FilterRegistrations(List<IocRegistration> registrations)
		{
			var result = new List<IocRegistration>();

			var registrationToBeRemoved = registrations.FirstOrDefault(o => o.Name == "FieldMapReprocessDataset");

			if (registrationToBeRemoved is object)
			{
				result.Add(registrationToBeRemoved);
			}

			return result;
		}
	}
}
