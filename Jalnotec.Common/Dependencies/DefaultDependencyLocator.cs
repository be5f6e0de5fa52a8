namespace Jalnotec.Common.Dependencies
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using CommonServiceLocator;

	/// <summary>
	/// The locator used when no assembly names a factory: it asks the service locator that the
	/// IoC container set at start (UnityIocContainer.Configure), on every call.
	/// </summary>
	public class DefaultDependencyLocator : IDependencyLocator, IServiceProvider
	{
		public T GetInstance<T>()
		{
			return (T)this.GetInstance(typeof(T), null);
		}

		public T GetInstance<T>(string key)
		{
			return (T)this.GetInstance(typeof(T), key);
		}

		public object GetInstance(Type serviceType)
		{
			return this.GetInstance(serviceType, null);
		}

		public object GetInstance(Type serviceType, string key)
		{
			try
			{
				return ServiceLocator.Current.GetInstance(serviceType, key);
			}
			catch (CommonServiceLocator.ActivationException ex)
			{
				throw new ActivationException(ex.Message, ex);
			}
		}

		public IEnumerable<T> GetAllInstances<T>()
		{
			return this.GetAllInstances(typeof(T)).Cast<T>();
		}

		public IEnumerable<object> GetAllInstances(Type serviceType)
		{
			try
			{
				return ServiceLocator.Current.GetAllInstances(serviceType).ToList();
			}
			catch (CommonServiceLocator.ActivationException ex)
			{
				throw new ActivationException(ex.Message, ex);
			}
		}

		/// <summary>
		/// As IServiceProvider asks: null, not an exception, when the service cannot be resolved.
		/// </summary>
		public object GetService(Type serviceType)
		{
			try
			{
				return this.GetInstance(serviceType, null);
			}
			catch (ActivationException)
			{
				return null;
			}
		}
	}
}
