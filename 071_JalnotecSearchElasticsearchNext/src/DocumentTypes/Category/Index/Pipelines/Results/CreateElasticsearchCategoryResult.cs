/*
 * Carries the category document that the create pipeline builds.
 */
namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines.Results
{
	using Jalnotec.Core.Plugins.Pipelines;

	public class CreateElasticsearchCategoryResult : PipeResultBase
	{
		public ElasticsearchCategory ElasticsearchCategory { get; set; }
	}
}
