/*
 * General query node shared by the query subtypes. Queries lets a query hold child queries,
 * forming a tree, and Boost stays null unless assigned.
 */
using System.Collections.Generic;

namespace Jalnotec.Search.Shared
{
    public class SearchQuery
    {
        public string Name { get; set; }

        public string Field { get; set; }

        public double? Boost { get; set; }

        public string Query { get; set; }

        public string Keyword { get; set; }

        public ISearchScoreFunction FunctionScore { get; set; }

        public IEnumerable<SearchQuery> Queries { get; set; }
    }
}
