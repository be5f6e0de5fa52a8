/*
 * Hands the injected product and category property visitors to the configure-index-settings
 * result. With Order 100 it has the lowest order of the settings pipes, below the analyzer pipe at
 * 200.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index;
using Jalnotec.Search.ElasticsearchNext.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchNext.Pipelines.Pipes
{
	public sealed class GetPropertyVisitors : IPipe<ConfigureIndexSettingsParameter, ConfigureIndexSettingsResult>, IMultiInstanceDependency
	{
		/// <summary>
		/// Both visitors come from the dependency container and are passed on as the same
		/// instances, never wrapped or copied.
		/// </summary>
		private readonly IElasticSearchProductPropertyVisitor elasticSearchProductPropertyVisitor;
		private readonly IElasticSearchCategoryPropertyVisitor elasticSearchCategoryPropertyVisitor;

		public GetPropertyVisitors(IElasticSearchProductPropertyVisitor elasticSearchProductPropertyVisitor, IElasticSearchCategoryPropertyVisitor elasticSearchCategoryPropertyVisitor)
		{
			this.elasticSearchProductPropertyVisitor = elasticSearchProductPropertyVisitor;
			this.elasticSearchCategoryPropertyVisitor = elasticSearchCategoryPropertyVisitor;
		}

		public int Order => 100;

		public ConfigureIndexSettingsResult Execute(
			IUnitOfWork unitOfWork,
			ConfigureIndexSettingsParameter parameter,
			ConfigureIndexSettingsResult result)
		{
			// Overwrites both visitor properties on every run, so whatever a pipe set before this
			// one is lost.
			result.ElasticSearchCategoryPropertyVisitor = elasticSearchCategoryPropertyVisitor;
			result.ElasticSearchProductPropertyVisitor = elasticSearchProductPropertyVisitor;
			return result;
		}
	}
}
