/*
 * Aggregation container for a reverse-nested aggregation, whose path is a plain string set through
 * the chainable WithPath.
 */
namespace Jalnotec.Search.Shared.Model.Aggregation
{
    public class ReverseNestedAggregationContainerDescriptor<T> : AggregationContainer<T>, ISearchReverseNestedAggregation
        where T : ISearchObject
    {
        public string Path { get; set; }

        public ReverseNestedAggregationContainerDescriptor<T> WithPath(string path)
        {
            this.Path = path;
            return this;
        }
    }
}
