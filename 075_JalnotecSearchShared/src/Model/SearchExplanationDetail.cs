/*
 * One node of a score explanation tree, with a value, its description, and child nodes in Details.
 */
using System.Collections.Generic;

namespace Jalnotec.Search.Shared.Model
{
    public class SearchExplanationDetail
    {
        public string Description { get; set; }

        public IReadOnlyCollection<SearchExplanationDetail> Details { get; set; }

        public float Value { get; set; }
    }
}
