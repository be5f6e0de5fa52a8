/*
 * Contract for building one Hawksearch product document from a parameter, marked with the
 * singleton-lifetime and dependency interfaces.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Index.Pipelines.Results;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Index.Pipelines
{
    public interface IHawksearchProductIndexerPipeline : ISingletonLifetime, IDependency
    {
        CreateHawksearchProductResult CreateSearchProduct(CreateHawksearchProductParameter parameter);
    }
}
