/*
 * Pipeline result that carries the ISearchContentObject built by the CreateSearchContent pipes.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Results
{
    public class CreateSearchContentResult : PipeResultBase
    {
        public ISearchContentObject SearchContent { get; set; }
    }
}
