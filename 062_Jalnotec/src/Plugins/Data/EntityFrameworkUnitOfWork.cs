/*
 * Derives from UnitOfWork without adding members, passing its dependency locator and data provider
 * straight to the base constructor.
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Plugins.Data
{
	public class EntityFrameworkUnitOfWork : UnitOfWork
	{
		public EntityFrameworkUnitOfWork(IDependencyLocator dependencyLocator, IDataProvider dataProvider) : base(dependencyLocator, dataProvider)
		{
		}
	}
}
