/*
 * Root of a score explanation, holding only its list of detail nodes.
 */
using System.Collections.Generic;

namespace Jalnotec.Search.Shared.Model
{
    public class SearchExplanation
    {
        public IReadOnlyCollection<SearchExplanationDetail> Details { get; set; }
    }
}
