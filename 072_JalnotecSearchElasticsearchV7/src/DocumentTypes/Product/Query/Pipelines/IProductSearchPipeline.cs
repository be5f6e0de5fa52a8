/*
 * Product search pipeline contract. It forms a product filter and runs product, brand and facet
 * searches. Each operation takes its own parameter object and returns its own result object.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines
{
	using Jalnotec.Core.Interfaces.Dependency;

	using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Parameters;
	using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Results;

	public interface IProductSearchPipeline : ISingletonLifetime, IDependency
	{
		FormElasticsearchProductFilterResult FormProductFilter(FormElasticsearchProductFilterParameter parameter);

		RunElasticsearchProductSearchResult RunProductSearch(RunElasticsearchProductSearchParameter parameter);

		RunElasticsearchBrandSearchResult RunBrandSearch(RunElasticsearchBrandSearchParameter parameter);

		RunElasticsearchProductFacetSearchResult RunProductFacetSearch(RunElasticsearchProductFacetSearchParameter parameter);
	}
}
