/*
 * Contract with two content indexing steps: one gets the content items that can be indexed, the
 * other builds a Hawksearch content document from its parameter; marked singleton-lifetime.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content.Index.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content.Index.Pipelines.Results;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content.Index.Pipelines
{
    public interface IHawksearchContentIndexerPipeline : ISingletonLifetime, IDependency
    {
        GetHawksearchIndexableContentItemsResult GetIndexableContentItems(
            GetHawksearchIndexableContentItemsParameter parameter);

        CreateHawksearchContentResult CreateHawksearchContent(CreateHawksearchContentParameter parameter);
    }
}
