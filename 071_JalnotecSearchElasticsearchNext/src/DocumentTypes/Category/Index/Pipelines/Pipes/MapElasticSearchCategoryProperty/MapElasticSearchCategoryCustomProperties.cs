/*
 * A pipe with order 100 in the category property mapping pipeline. When the search boost is
 * queryable and the property definition is a custom property, it maps the property as a text
 * field. In every other case, including a null boost or definition, the result is passed on
 * unchanged.
 */
namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines.Pipes.MapElasticSearchCategoryProperty
{
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Plugins.Pipelines;
	using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines.Parameters;
	using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines.Results;

	using Nest;

	public sealed class MapElasticSearchCategoryCustomProperties : IPipe<MapElasticSearchCategoryPropertyParameter, MapElasticSearchCategoryPropertyResult>
	{
		public int Order => 100;

		public MapElasticSearchCategoryPropertyResult Execute(IUnitOfWork unitOfWork, MapElasticSearchCategoryPropertyParameter parameter, MapElasticSearchCategoryPropertyResult result)
		{
			if (parameter.SearchBoost != null && parameter.PropertyDefinition != null && parameter.SearchBoost.IsQueryable && parameter.PropertyDefinition.IsCustomProperty)
			{
				result.Property = new TextProperty();
			}

			return result;
		}
	}
}
