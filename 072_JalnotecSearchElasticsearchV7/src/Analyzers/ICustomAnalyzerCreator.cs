/*
 * Contract for analyzer builders. Name identifies the analyzer, and Create returns its definition,
 * which may be null.
 */
namespace Jalnotec.Search.ElasticsearchV7.Analyzers
{
	using Jalnotec.Core.Interfaces.Dependency;

	using Nest;

	public interface ICustomAnalyzerCreator : IDependency, IExtension
	{
		string Name { get; }

		ICustomAnalyzer Create();
	}
}
