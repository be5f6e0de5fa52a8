/*
 * A reverse nested aggregation identified only by a string path.
 */
namespace Jalnotec.Search.Shared
{
    public interface ISearchReverseNestedAggregation
    {
        string Path { get; }
    }
}
