/*
 * Fills the result's four mapping type properties with fixed Elasticsearch document classes for
 * category, content, product and dynamic personalization event. It takes no dependencies and
 * ignores the unit of work and the parameter. Its Order of 500 is higher than the visitor,
 * analyzer, token filter and tokenizer pipes, which use 100 to 400.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.DynamicPersonalizationEvent;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product;
using Jalnotec.Search.ElasticsearchNext.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchNext.Pipelines.Pipes
{
	public sealed class GetIndexMappingTypes : IPipe<ConfigureIndexSettingsParameter, ConfigureIndexSettingsResult>, IMultiInstanceDependency
	{
		public int Order => 500;

		public ConfigureIndexSettingsResult Execute(
			IUnitOfWork unitOfWork,
			ConfigureIndexSettingsParameter parameter,
			ConfigureIndexSettingsResult result)
		{
			// Types are stored, not instances. Any pipe run after this one can replace them by
			// assigning the same properties again.
			result.CategoryMappingType = typeof(ElasticsearchCategory);
			result.ContentMappingType = typeof(ElasticsearchContent);
			result.ProductMappingType = typeof(ElasticsearchProduct);
			result.DynamicPersonalizationEventMappingType = typeof(ElasticsearchDynamicPersonalizationEvent);

			return result;
		}
	}
}
