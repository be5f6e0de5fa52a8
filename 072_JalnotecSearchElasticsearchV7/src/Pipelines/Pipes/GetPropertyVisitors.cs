/*
 * A pipeline step that attaches the product and category property visitors to the result. Both
 * visitors are resolved by the container when the pipe is built and are passed through unchanged.
 * The step does not read the unit of work or the parameter. At Order 100 it has the lowest value
 * of the pipes shown, and it writes only the two visitor properties, so it does not overlap the
 * creator or mapping-type steps.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Index;
using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Index;
using Jalnotec.Search.ElasticsearchV7.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchV7.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.ElasticsearchV7.Pipelines.Pipes
{
	public sealed class GetPropertyVisitors : IPipe<ConfigureIndexSettingsParameter, ConfigureIndexSettingsResult>, IMultiInstanceDependency
	{
		private readonly IElasticSearchProductPropertyVisitor _elasticSearchProductPropertyVisitor;
		private readonly IElasticSearchCategoryPropertyVisitor _elasticSearchCategoryPropertyVisitor;

		public GetPropertyVisitors(
			IElasticSearchProductPropertyVisitor elasticSearchProductPropertyVisitor,
			IElasticSearchCategoryPropertyVisitor elasticSearchCategoryPropertyVisitor)
		{
			_elasticSearchProductPropertyVisitor = elasticSearchProductPropertyVisitor;
			_elasticSearchCategoryPropertyVisitor = elasticSearchCategoryPropertyVisitor;
		}

		/// <summary>
		/// 100 is the smallest Order among the pipes here; the other values are 200 through 600 in
		/// steps of 100.
		/// </summary>
		public int Order => 100;

		public ConfigureIndexSettingsResult Execute(
			IUnitOfWork unitOfWork,
			ConfigureIndexSettingsParameter parameter,
			ConfigureIndexSettingsResult result)
		{
			result.ElasticSearchCategoryPropertyVisitor = _elasticSearchCategoryPropertyVisitor;
			result.ElasticSearchProductPropertyVisitor = _elasticSearchProductPropertyVisitor;
			return result;
		}
	}
}
