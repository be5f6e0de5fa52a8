/*
 * Contract for token filter builders. Name is the reference key, and Create returns the filter
 * definition.
 */
namespace Jalnotec.Search.ElasticsearchV7.TokenFilters
{
	using Jalnotec.Core.Interfaces.Dependency;

	using Nest;

	public interface ICustomTokenFilterCreator : IDependency, IExtension
	{
		string Name { get; }

		ITokenFilter Create();
	}
}
