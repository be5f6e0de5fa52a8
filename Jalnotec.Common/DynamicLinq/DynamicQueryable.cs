namespace Jalnotec.Common.DynamicLinq
{
    using System.Linq;
    using System.Linq.Dynamic.Core;

    public static class DynamicQueryable
    {
        /// <summary>
        /// Sorts by text such as "OrderDate DESC" or "ShipTo.Name, OrderNumber"; the names must
        /// be properties of T, or the call throws.
        /// </summary>
        public static IOrderedQueryable<T> OrderBy<T>(this IQueryable<T> source, string ordering)
        {
            return DynamicQueryableExtensions.OrderBy(source, ordering);
        }
    }
}
