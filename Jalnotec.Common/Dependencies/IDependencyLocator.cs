namespace Jalnotec.Common.Dependencies
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Resolves services from the container the start set up; a key picks a named registration.
	/// </summary>
	public interface IDependencyLocator
	{
		T GetInstance<T>();

		T GetInstance<T>(string key);

		object GetInstance(Type serviceType);

		object GetInstance(Type serviceType, string key);

		IEnumerable<T> GetAllInstances<T>();

		IEnumerable<object> GetAllInstances(Type serviceType);
	}
}
