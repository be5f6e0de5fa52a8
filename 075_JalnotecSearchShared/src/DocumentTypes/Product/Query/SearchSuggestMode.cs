/*
 * Lists the three suggest modes that a direct generator descriptor accepts.
 */
using System.Linq.Expressions;
using Jalnotec.Search.Shared.Model.Aggregation;
using Jalnotec.Search.Shared.Model.Suggesters;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query
{
    public enum SearchSuggestMode
    {
        Missing, Popular, Always
    }
}
