/*
 * Defines the content indexing steps: one gathers content items that can be indexed and another
 * creates search content. Each step uses a parameter and result object, and the interface inherits
 * the singleton-lifetime marker.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines
{
    public interface ISearchContentIndexerPipeline : ISingletonLifetime
    {
        GetIndexableContentItemsResult GetIndexableContentItems(GetIndexableContentItemsParameter parameter);

        CreateSearchContentResult CreateSearchContent(CreateSearchContentParameter parameter);
    }
}
