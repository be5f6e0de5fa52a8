/*
 * Aggregation container for a nested aggregation. WithPath stores an expression that selects the
 * nested member on a product search object, and returns the same instance so calls can be chained.
 */
namespace Jalnotec.Search.Shared.Model.Aggregation
{
    using System.Linq.Expressions;
    using Jalnotec.Search.Shared.DocumentTypes.Product;

    public class NestedAggregationContainerDescriptor<T> : AggregationContainer<T>, ISearchNestedAggregation
        where T : ISearchObject
    {
        public Expression<System.Func<ISearchProductObject, object>> Path { get; set; }

        public NestedAggregationContainerDescriptor<T> WithPath(Expression<System.Func<ISearchProductObject, object>> path)
        {
            this.Path = path;
            return this;
        }
    }
}
