/*
 * Declares a single pipeline step that runs a category search, taking its inputs in one parameter
 * object and returning one result object.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query.Pipelines
{
    public interface ICategorySearchPipeline : ISingletonLifetime, IDependency
    {
        RunCategorySearchResult RunCategorySearch(RunCategorySearchParameter parameter);
    }
}
