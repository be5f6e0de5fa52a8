/*
 * Pipeline contract for category indexing. One step creates an Elasticsearch category document and
 * another maps category properties. Each step takes its own parameter object and returns its own
 * result object, and a single instance is shared.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines
{
    public interface ICategoryIndexerPipeline : ISingletonLifetime, IDependency
    {
        CreateElasticsearchCategoryResult CreateElasticsearchCategory(
            CreateElasticsearchCategoryParameter parameter);

        MapElasticSearchCategoryPropertyResult MapElasticSearchCategoryProperty(
            MapElasticSearchCategoryPropertyParameter parameter);
    }
}
