/*
 * Holds the script for a max aggregation; WithScript sets it and returns this descriptor for
 * chaining.
 */
namespace Jalnotec.Search.Shared
{
    public class SearchMaxAggregationDescriptor : ISearchMaxAggregation
    {
        public string Script { get; set; }

        public SearchMaxAggregationDescriptor WithScript(string script)
        {
            this.Script = script;
            return this;
        }
    }
}
