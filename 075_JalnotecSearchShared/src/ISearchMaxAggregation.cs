/*
 * A max aggregation defined only by a script string.
 */
namespace Jalnotec.Search.Shared
{
    public interface ISearchMaxAggregation
    {
        string Script { get; }
    }
}
