/*
 * Carries the Elasticsearch field mapping chosen for a category property.
 */
namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines.Results
{
	using Nest;

	using Jalnotec.Core.Plugins.Pipelines;

	public class MapElasticSearchCategoryPropertyResult : PipeResultBase
	{
		public IProperty Property { get; set; }
	}
}
