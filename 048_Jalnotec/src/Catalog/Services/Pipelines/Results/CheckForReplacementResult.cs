/*
 * Result for CheckForReplacement, holding a search string that starts null.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    public class CheckForReplacementResult : PipeResultBase
    {
        public string SearchCriteria { get; set; }
    }
}
