/*
 * Contract for running a category search from Hawksearch search parameters, marked with the
 * singleton-lifetime and dependency interfaces.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Category.Query.Pipelines
{
    public interface IHawksearchCategorySearchPipeline : ISingletonLifetime, IDependency
    {
        RunHawksearchCategorySearchResult RunCategorySearch(RunHawksearchCategorySearchParameter parameter);
    }
}
