/*
 * A nested aggregation whose path is an expression that selects a property of a product search
 * object.
 */
using System;
using System.Linq.Expressions;
using Jalnotec.Search.Shared.DocumentTypes.Product;

namespace Jalnotec.Search.Shared
{
    public interface ISearchNestedAggregation
    {
        Expression<Func<ISearchProductObject, object>> Path { get; }
    }
}
