/*
 * Gives typed entry points to the category indexing pipelines. Each method passes its parameter
 * and a new, empty result to the pipe assembly factory. The factory runs the registered pipes for
 * that parameter and result pair and returns the filled result.
 */
namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines
{
	using global::Elasticsearch.Net;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
	using Jalnotec.Core.Plugins.Pipelines;
	using Jalnotec.Data.Entities;
	using Jalnotec.Data.Repositories.Interfaces;
	using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines.Parameters;
	using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines.Results;
	using Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines.Parameters;
	using Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines.Results;

	public sealed class CategoryIndexerPipeline : ICategoryIndexerPipeline, ISingletonLifetime
	{
		private readonly IPipeAssemblyFactory pipeAssemblyFactory;

		public CategoryIndexerPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
		{
			this.pipeAssemblyFactory = pipeAssemblyFactory;
		}

		/// <summary>
		/// Called by the repository once per category and live language. The caller checks the
		/// result before reading ElasticsearchCategory.
		/// </summary>
		public CreateElasticsearchCategoryResult CreateElasticsearchCategory(CreateElasticsearchCategoryParameter parameter)
		{
			return this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateElasticsearchCategoryResult());
		}

		public MapElasticSearchCategoryPropertyResult MapElasticSearchCategoryProperty(MapElasticSearchCategoryPropertyParameter parameter)
		{
			return this.pipeAssemblyFactory.ExecutePipeline(parameter, new MapElasticSearchCategoryPropertyResult());
		}
	}
}
