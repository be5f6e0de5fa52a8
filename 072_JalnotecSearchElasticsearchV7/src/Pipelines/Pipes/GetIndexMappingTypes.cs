/*
 * A pipeline step that names the document classes used to build the category, content, product and
 * dynamic personalization event index mappings. It takes no dependencies and does not read the
 * parameter. It overwrites all four mapping-type properties on each run, so any value set on these
 * properties before this step is replaced.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category;
using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Content;
using Jalnotec.Search.ElasticsearchV7.DocumentTypes.DynamicPersonalizationEvent;
using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product;
using Jalnotec.Search.ElasticsearchV7.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchV7.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.ElasticsearchV7.Pipelines.Pipes
{
	public sealed class GetIndexMappingTypes : IPipe<ConfigureIndexSettingsParameter, ConfigureIndexSettingsResult>, IMultiInstanceDependency
	{
		public int Order => 500;

		public ConfigureIndexSettingsResult Execute(
			IUnitOfWork unitOfWork,
			ConfigureIndexSettingsParameter parameter,
			ConfigureIndexSettingsResult result)
		{
			// These are Type objects, not instances; whatever reads the result decides how to turn
			// each class into a mapping.
			result.CategoryMappingType = typeof(ElasticsearchCategory);
			result.ContentMappingType = typeof(ElasticsearchContent);
			result.ProductMappingType = typeof(ElasticsearchProduct);
			result.DynamicPersonalizationEventMappingType = typeof(ElasticsearchDynamicPersonalizationEvent);

			return result;
		}
	}
}
