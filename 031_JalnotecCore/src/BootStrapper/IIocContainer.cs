/*
 * Declares container operations: configure, register types or factories (optionally by name),
 * finalize, check registration, and list registrations. Factories receive an IDependencyLocator.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Common.Dependencies;

namespace Jalnotec.Core.BootStrapper
{
	public interface IIocContainer
	{
		void Configure();
		void SetHttpContextWrapper();
		void RegisterType(Type from, Type to, string name = null);
		void RegisterFactory(Type type, Func<IDependencyLocator, object> factory);
		void FinalizeContainer();
		bool IsRegistered(Type type, string name = null);
		List<IocRegistration> GetRegistrations();
	}
}
