/*
 * Contract for objects that create an IDependencyLocator on request.
 */
namespace Jalnotec.Common.Dependencies
{
	public interface IDependencyLocatorFactory
	{
		IDependencyLocator CreateDependencyLocator();
	}
}
