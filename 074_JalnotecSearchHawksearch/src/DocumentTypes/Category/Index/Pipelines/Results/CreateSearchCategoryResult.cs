/*
 * Pipeline result holding the category document built by the creation pipe.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Category.Index.Pipelines.Results
{
    public class CreateSearchCategoryResult : PipeResultBase
    {
        public HawksearchCategory HawksearchCategory { get; set; }
    }
}
