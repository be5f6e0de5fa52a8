/*
 * Counts from a bulk indexing call: total, succeeded, failed and warnings.
 */
using Jalnotec.Search.Shared;

namespace Jalnotec.Search.Hawksearch
{
    public class HawkserachIndexItemsSummary : ISearchSummary
    {
        public int Total { get; set; }

        public int Succeeded { get; set; }

        public int Failed { get; set; }

        public int Warnings { get; set; }
    }
}
