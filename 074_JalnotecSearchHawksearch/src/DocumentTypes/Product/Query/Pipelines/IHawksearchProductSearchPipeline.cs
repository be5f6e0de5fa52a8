/*
 * Declares the Hawksearch product query operations: building a product filter and running product,
 * brand and facet searches. Each method takes a single parameter object and returns its own result
 * type.
 */
namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines
{
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Parameters;
	using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Results;

	/// <summary>
	/// The interface also inherits the ISingletonLifetime marker.
	/// </summary>
	public interface IHawksearchProductSearchPipeline : ISingletonLifetime
  {
    FormHawksearchProductFilterResult FormProductFilter(FormHawksearchProductFilterParameter parameter);

    RunHawksearchProductSearchResult RunProductSearch(RunHawksearchProductSearchParameter parameter);

    RunHawksearchBrandSearchResult RunBrandSearch(RunHawksearchBrandSearchParameter parameter);

    RunHawksearchProductFacetSearchResult RunProductFacetSearch(RunHawksearchProductFacetSearchParameter parameter);
  }
}
