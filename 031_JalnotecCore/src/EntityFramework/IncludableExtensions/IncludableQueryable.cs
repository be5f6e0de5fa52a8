/*
 * Builds dotted Include paths so that chained ThenInclude calls eagerly load nested navigation
 * properties in Entity Framework queries. Each ThenInclude reads the path held by the incoming
 * IncludableQueryable and adds the property name taken from the lambda's text. It then calls
 * Include with the combined string and returns a new wrapper that carries the longer path. The
 * wrapper passes every IQueryable member through to the wrapped query, so callers can enumerate or
 * compose it like the query itself. Both overloads cast their source to the IncludableQueryable
 * class below, so the source must be one of those.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Jalnotec.Core.Interfaces.Data.IncludableQueryable;

namespace Jalnotec.Core.EntityFramework.IncludableExtensions
{
    public static class EntityFrameworkQueryableExtensions
    {
        /// <summary>
        /// Handles the case where the previous step selected a collection, and the lambda picks a
        /// property of each element. With path Products and lambda p =&gt; p.Brand, the result is
        /// Products.Brand.
        /// </summary>
        public static IIncludableQueryable<TEntity, TProperty> ThenInclude<TEntity, TPreviousProperty, TProperty>(
            this IIncludableQueryable<TEntity, IEnumerable<TPreviousProperty>> source,
            Expression<System.Func<TPreviousProperty, TProperty>> navigationPropertyPath)
            where TEntity : class
        {
            // The source must have been created with ICollection<TPreviousProperty> as its
            // property type, because any other wrapper type makes this cast throw
            // InvalidCastException.
            var extraSource = (IncludableQueryable<TEntity, ICollection<TPreviousProperty>>)source;
            var propertyName = navigationPropertyPath.GetPropertyName();

            // The same path goes to Include, which adds the eager load to the query, and to the
            // new wrapper, so a further ThenInclude can extend it.
            return new IncludableQueryable<TEntity, TProperty>(
                extraSource.Queryable.Include(extraSource.PropertyName + "." + propertyName),
                extraSource.PropertyName + "." + propertyName);
        }

        /// <summary>
        /// Handles the case where the previous step selected a single reference. With path Brand
        /// and lambda b =&gt; b.Vendor, Include receives Brand.Vendor.
        /// </summary>
        public static IIncludableQueryable<TEntity, TProperty> ThenInclude<TEntity, TPreviousProperty, TProperty>(
            this IIncludableQueryable<TEntity, TPreviousProperty> source,
            Expression<System.Func<TPreviousProperty, TProperty>> navigationPropertyPath)
            where TEntity : class
        {
            // The source here must be the wrapper class with exactly TPreviousProperty as its
            // property type.
            var extraSource = (IncludableQueryable<TEntity, TPreviousProperty>)source;
            var propertyName = navigationPropertyPath.GetPropertyName();

            return new IncludableQueryable<TEntity, TProperty>(
                extraSource.Queryable.Include(extraSource.PropertyName + "." + propertyName),
                extraSource.PropertyName + "." + propertyName);
        }

        /// <summary>
        /// Gets the property name from the lambda's string form instead of walking the expression
        /// tree.
        /// </summary>
        public static string GetPropertyName<TModel, TValue>(
            this Expression<System.Func<TModel, TValue>> propertySelector,
            char delimiter = '.',
            char endTrim = ')')
        {
            // For the lambda x => x.Vendor, ToString() returns the text "x => x.Vendor".
            var propertyNameExpression = propertySelector.ToString();
            // The first delimiter found is the dot after the parameter name, which is index 6 in
            // "x => x.Vendor".
            var downCastIndex = propertyNameExpression.IndexOf(delimiter);
            // The text after that dot is kept and trailing ')' characters are trimmed, so "x =>
            // x.Vendor" gives "Vendor" and x => x.Brand.Vendor gives "Brand.Vendor". If there is
            // no dot, the whole text is returned.
            return downCastIndex < 0 ? propertyNameExpression : propertyNameExpression.Substring(downCastIndex + 1).TrimEnd(endTrim);
        }
    }

    /// <summary>
    /// Pairs a query with the Include path built so far, and it is the type both ThenInclude
    /// methods cast to and return.
    /// </summary>
    internal class IncludableQueryable<TEntity, TProperty> :
        IIncludableQueryable<TEntity, TProperty>
    {
        public IncludableQueryable(IQueryable<TEntity> queryable, string propertyName)
        {
            this.Queryable = queryable;
            this.PropertyName = propertyName;
        }

        /// <summary>
        /// Queryable already has its Include applied, and PropertyName holds the dotted path that
        /// produced it.
        /// </summary>
        public IQueryable<TEntity> Queryable { get; private set; }

        public string PropertyName { get; set; }

        /// <summary>
        /// These members and both enumerators pass through to Queryable, so LINQ operators and
        /// enumeration run against the included query.
        /// </summary>
        public System.Linq.Expressions.Expression Expression => Queryable.Expression;

        public System.Type ElementType => Queryable.ElementType;

        public IQueryProvider Provider => Queryable.Provider;

        public IEnumerator<TEntity> GetEnumerator()
        {
            return Queryable.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
