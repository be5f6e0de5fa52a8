/*
 * Defines the category indexing steps: one gathers the categories that can be indexed and another
 * maps category properties. Each step takes a parameter object and returns a result object, and
 * the interface inherits the singleton-lifetime marker.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines
{
    public interface ISearchCategoryIndexerPipeline : ISingletonLifetime
    {
        GetIndexableCategoriesResult GetIndexableCategories(GetIndexableCategoriesParameter parameter);

        MapSearchCategoryPropertyResult MapSearchCategoryProperty(MapSearchCategoryPropertyParameter parameter);
    }
}
