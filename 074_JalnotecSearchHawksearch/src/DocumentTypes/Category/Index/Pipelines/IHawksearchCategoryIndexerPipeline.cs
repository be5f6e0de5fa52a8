/*
 * Contract for building one Hawksearch category document from a parameter, marked with the
 * singleton-lifetime and dependency interfaces.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category.Index.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category.Index.Pipelines.Results;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Category.Index.Pipelines
{
    public interface IHawksearchCategoryIndexerPipeline : ISingletonLifetime, IDependency
    {
        CreateSearchCategoryResult CreateSearchCategory(CreateSearchCategoryParameter parameter);
    }
}
