/*
 * Pipeline contract that runs a category search, turning a parameter object into a result object.
 * The ISingletonLifetime marker means one instance is shared.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Query.Pipelines
{
    public interface IElasticsearchCategorySearchPipeline : ISingletonLifetime, IDependency
    {
        RunElasticsearchCategorySearchResult RunCategorySearch(
            RunElasticsearchCategorySearchParameter parameter);
    }
}
