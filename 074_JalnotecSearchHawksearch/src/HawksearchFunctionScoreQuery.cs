/*
 * Query model that wraps an inner FunctionQuery with a list of score functions and the mode that
 * combines their scores with the query's own score.
 */
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.Client;
using Jalnotec.Search.Shared.DocumentTypes;
using Jalnotec.Search.Shared.Model;
using System.Collections.Generic;

namespace Jalnotec.Search.Hawksearch
{
    public class HawksearchFunctionScoreQuery : SearchQuery
    {
        public SearchQuery FunctionQuery { get; set; }
        public List<ISearchScoreFunction> Functions { get; set; }
        public FunctionBoostMode FunctionBoostMode { get; set; }
    }
}
