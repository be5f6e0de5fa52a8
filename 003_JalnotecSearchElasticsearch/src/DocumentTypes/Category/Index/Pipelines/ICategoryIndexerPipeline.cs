/*
 * Declares the pipeline steps for indexing categories: one gathers the categories that can be
 * indexed, one builds an Elasticsearch category document, and one maps a single property onto that
 * document. Each step takes one parameter object and returns one result object, so inputs or
 * outputs can grow without changing these signatures.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Index.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Index.Pipelines.Results;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Index.Pipelines
{
    public interface ICategoryIndexerPipeline : ISingletonLifetime, IDependency
    {
        GetIndexableCategoriesResult GetIndexableCategories(GetIndexableCategoriesParameter parameter);

        CreateElasticsearchCategoryResult CreateElasticsearchCategory(CreateElasticsearchCategoryParameter parameter);

        MapElasticSearchCategoryPropertyResult MapElasticSearchCategoryProperty(MapElasticSearchCategoryPropertyParameter parameter);
    }
}
