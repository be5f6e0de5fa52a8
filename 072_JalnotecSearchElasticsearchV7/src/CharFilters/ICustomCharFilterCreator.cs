/*
 * Contract for char filter builders. Name is the reference key, and Create returns the filter
 * definition.
 */
namespace Jalnotec.Search.ElasticsearchV7.CharFilters
{
	using Jalnotec.Core.Interfaces.Dependency;

	using Nest;

	public interface ICustomCharFilterCreator : IDependency, IExtension
	{
		string Name { get; }

		ICharFilter Create();
	}
}
