// Stand-in for the unserved Unity.ServiceLocation package: the CommonServiceLocator adapter that
// resolves through a Unity container.
namespace Unity.ServiceLocation
{
	using System;
	using System.Collections.Generic;
	using CommonServiceLocator;

	public class UnityServiceLocator : ServiceLocatorImplBase
	{
		private readonly IUnityContainer container;

		public UnityServiceLocator(IUnityContainer container)
		{
			this.container = container ?? throw new ArgumentNullException(nameof(container));
		}

		protected override object DoGetInstance(Type serviceType, string key)
		{
			return this.container.Resolve(serviceType, key);
		}

		protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
		{
			return this.container.ResolveAll(serviceType);
		}
	}
}
