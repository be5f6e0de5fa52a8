using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.ElasticsearchNext.Analyzers;

namespace Jalnotec.Search.ElasticsearchNext
{
	/// <summary>
	/// The boost analyzers the admin's searchboostanalyzers set lists, from this indexer's analyzer
	/// creators; registered only when the SearchIndexerName setting is "ElasticsearchNext".
	/// </summary>
	[DependencySystemSetting("SearchGeneral", "SearchIndexerName", "ElasticsearchNext")]
	public class ElasticsearchSearchCustomAnalyzer : ISearchCustomAnalyzer, IDependency
	{
		private readonly IEnumerable<ICustomAnalyzerCreator> customAnalyzerCreators;

		public ElasticsearchSearchCustomAnalyzer(IEnumerable<ICustomAnalyzerCreator> customAnalyzerCreators)
		{
			this.customAnalyzerCreators = customAnalyzerCreators;
		}

		public IEnumerable<SearchBoostAnalyzer> GetSearchBoostAnalyzers()
		{
			return customAnalyzerCreators.Select(x => new SearchBoostAnalyzer { Name = x.GetType().GetCustomAttribute<DependencyName>()?.Name, Value = x.Name });
		}
	}
}
