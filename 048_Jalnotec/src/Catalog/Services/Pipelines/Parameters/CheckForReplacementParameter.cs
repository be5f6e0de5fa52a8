/*
 * Input for CheckForReplacement, holding the search text given to the constructor.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    public class CheckForReplacementParameter : PipeParameterBase
    {
        public CheckForReplacementParameter(string searchCriteria)
        {
            this.SearchCriteria = searchCriteria;
        }

        public string SearchCriteria { get; set; }
    }
}
