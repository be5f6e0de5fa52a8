/*
 * Describes one scoring function by weight, field, boost mode, query and filter.
 */
using Jalnotec.Search.Shared.Model;

namespace Jalnotec.Search.Shared
{
    public interface ISearchFunction
    {
        double Weight { get; }

        string Field { get; }

        FunctionBoostMode BoostMode { get; }

        SearchQuery Query { get; }

        SearchQuery Filter { get; }
    }
}
