/*
 * Pipe that sets the result's three mapping-type properties to the Elasticsearch document classes
 * for categories, content and products. It holds no state and takes no dependencies.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Category;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product;
using Jalnotec.Search.Elasticsearch.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.Pipelines.Pipes
{
    public sealed class GetIndexMappingTypes : IPipe<ConfigureIndexSettingsParameter, ConfigureIndexSettingsResult>, IMultiInstanceDependency
    {
        /// <summary>
        /// At 500 this is the highest Order among the pipes shown.
        /// </summary>
        public int Order => 500;

        public ConfigureIndexSettingsResult Execute(IUnitOfWork unitOfWork, ConfigureIndexSettingsParameter parameter, ConfigureIndexSettingsResult result)
        {
            // Types are stored, not instances. Each call overwrites any mapping types already on
            // the result passed in.
            result.CategoryMappingType = typeof(ElasticsearchCategory);
            result.ContentMappingType = typeof(ElasticsearchContent);
            result.ProductMappingType = typeof(ElasticsearchProduct);

            return result;
        }
    }
}
