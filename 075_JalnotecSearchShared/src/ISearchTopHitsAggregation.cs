/*
 * A top hits aggregation defined by a list of sort entries.
 */
using System.Collections.Generic;
using Jalnotec.Search.Shared.Model;

namespace Jalnotec.Search.Shared
{
    public interface ISearchTopHitsAggregation
    {
        IList<ISort> Sort { get; }
    }
}
