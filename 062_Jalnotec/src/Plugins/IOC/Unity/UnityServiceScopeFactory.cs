/*
 * Scope factory whose scopes only expose DependencyLocator.Current as an IServiceProvider; nothing
 * is scoped, and Dispose does nothing.
 */
using System;
using Microsoft.Extensions.DependencyInjection;

namespace Jalnotec.Plugins.IOC.Unity
{
	public class UnityServiceScopeFactory : IServiceScopeFactory
	{
		public IServiceScope CreateScope()
		{
			return new UnityServiceScope();
		}
	}

	public class UnityServiceScope : IServiceScope
	{
		public void Dispose()
		{
		}

		/// <summary>
		/// Captured when the scope is created; null if the locator is not an IServiceProvider.
		/// </summary>
		public IServiceProvider ServiceProvider { get; } = Common.Dependencies.DependencyLocator.Current as IServiceProvider;
	}
}
