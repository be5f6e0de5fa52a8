/*
 * Holds the Hawksearch content document built by the pipeline.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content.Index.Pipelines.Results
{
    public class CreateHawksearchContentResult : PipeResultBase
    {
        /// <summary>
        /// Stays null when the shared pipeline produces no content.
        /// </summary>
        public HawksearchContent HawksearchContent { get; set; }
    }
}
