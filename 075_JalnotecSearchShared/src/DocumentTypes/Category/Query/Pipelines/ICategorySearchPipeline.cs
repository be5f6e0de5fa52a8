/*
 * Runs a category search as one pipeline step from a parameter object to a result object; the
 * interface inherits the singleton-lifetime marker.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines
{
    public interface ICategorySearchPipeline : ISingletonLifetime
    {
        RunCategorySearchResult RunCategorySearch(RunCategorySearchParameter parameter);
    }
}
