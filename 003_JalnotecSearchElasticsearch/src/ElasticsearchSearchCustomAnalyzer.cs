/*
 * Lists the registered custom analyzer creators as search boost analyzers, each pairing the
 * creator's `DependencyName` attribute name with its analyzer name. The class is registered under
 * the "SearchGeneral" "SearchIndexerName" system setting for "Elasticsearch".
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Elasticsearch.Analyzers;

namespace Jalnotec.Search.Elasticsearch
{
	[DependencySystemSetting("SearchGeneral", "SearchIndexerName", "Elasticsearch")]
	public class ElasticsearchSearchCustomAnalyzer : ISearchCustomAnalyzer, IDependency
	{
		private IEnumerable<ICustomAnalyzerCreator> customAnalyzerCreators;

		public ElasticsearchSearchCustomAnalyzer(IEnumerable<ICustomAnalyzerCreator> customAnalyzerCreators)
		{
			this.customAnalyzerCreators = customAnalyzerCreators;
		}

		public IEnumerable<SearchBoostAnalyzer> GetSearchBoostAnalyzers()
		{
			// When a creator class lacks a `DependencyName` attribute, `Name` is null. The
			// sequence is lazy and is re-evaluated on each enumeration.
			return customAnalyzerCreators.Select(x => new SearchBoostAnalyzer { Name = x.GetType().GetCustomAttribute<DependencyName>()?.Name, Value = x.Name });
		}
	}
}
