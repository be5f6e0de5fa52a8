/*
 * Extension methods that build LINQ filters. Archived filters by an entity's archive expression.
 * Include and ThenInclude hand eager loading to the IDataProvider resolved from DependencyLocator.
 * The WhereContains methods build "value in list" predicates as expression trees, so the filter
 * stays translatable for a query provider.
 */
namespace Jalnotec.Data.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Data.IncludableQueryable;
    using Jalnotec.Data.Interfaces;

    public static class QueryableExtensions
    {
        public static IQueryable<T> Archived<T>(this IQueryable<T> queryable, bool isArchived = true)
            where T : IArchivable<T>, new()
        {
            // A throwaway instance is created only to obtain the expression, which is why T needs
            // a parameterless constructor.
            Expression<Func<T, bool>> whereClause = new T().Archived();

            if (!isArchived)
            {
                // For active rows the same expression is negated, so both cases share one
                // definition.
                whereClause = whereClause.Not();
            }

            return queryable.Where(whereClause);
        }

        [Obsolete(".Expand is deprecated, please use .Include and .ThenInclude instead.")]
        public static IQueryable<T> Expand<T, TProperty>(this IQueryable<T> queryable, Expression<Func<T, TProperty>> expand)
            where T : class
        {
            // Any exception from Include is swallowed and the unexpanded query is returned.
            try
            {
                return queryable.Include(expand);
            }
            catch (Exception)
            {
                return queryable;
            }
        }

        public static IIncludableQueryable<T, TProperty> Include<T, TProperty>(
            this IQueryable<T> queryable,
            Expression<Func<T, TProperty>> expand)
            where T : class
        {
            // The provider is resolved on every call, so the data provider registered at that
            // moment decides how includes work.
            return DependencyLocator.Current.GetInstance<IDataProvider>().Include(queryable, expand);
        }

        /// <summary>
        /// Overload for when the previous step was a collection, so expand receives the element
        /// type.
        /// </summary>
        public static IIncludableQueryable<T, TProperty> ThenInclude<T, TPreviousProperty, TProperty>(
            this IIncludableQueryable<T, IEnumerable<TPreviousProperty>> queryable,
            Expression<Func<TPreviousProperty, TProperty>> expand)
            where T : class
        {
            return DependencyLocator.Current.GetInstance<IDataProvider>().ThenInclude(queryable, expand);
        }

        /// <summary>
        /// Overload for when the previous step was a single reference.
        /// </summary>
        public static IIncludableQueryable<T, TProperty> ThenInclude<T, TPreviousProperty, TProperty>(
            this IIncludableQueryable<T, TPreviousProperty> queryable,
            Expression<Func<TPreviousProperty, TProperty>> expand)
            where T : class
        {
            return DependencyLocator.Current.GetInstance<IDataProvider>().ThenInclude(queryable, expand);
        }

        public static IQueryable<T> WhereContains<T, TProperty>(
            this IQueryable<T> queryable,
            Expression<Func<T, TProperty>> property,
            IEnumerable<TProperty> list)
        {
            // Duplicates are removed before the values become a constant array inside the
            // expression.
            var values = list.Distinct().ToArray();
            if (values.Length == 0)
            {
                // An empty list matches no rows.
                return queryable.Where(x => false);
            }

            var o = Expression.Parameter(typeof(T), "o");

            MemberInfo memberInfo;
            var castProperty = false;
            // The selector is either a direct member access, as in x => x.Id, or a conversion
            // wrapping one, as in x => (int?)x.Id; any other shape throws an InvalidCastException.
            if (property.Body is MemberExpression memberExpression)
            {
                memberInfo = memberExpression.Member;
            }
            else
            {
                memberInfo = ((MemberExpression)((UnaryExpression)property.Body).Operand).Member;
                castProperty = true;
            }

            // Resolves the member by name on T, so a member selected on a base type is read
            // through T.
            var propertyName = Expression.Property(o, memberInfo.Name).Member.Name;

            Expression prop = Expression.Property(o, propertyName);
            if (castProperty)
            {
                // Converts the property to TProperty so its type matches the element type
                // Enumerable.Contains expects; with x => (int?)x.Id the int property becomes int?.
                prop = Expression.Convert(prop, typeof(TProperty));
            }

            // Builds o => values.Contains(o.Prop).
            var expression = Expression.Lambda<Func<T, bool>>(
                Expression.Call(
                    typeof(Enumerable), "Contains", new[] { typeof(TProperty) }, Expression.Constant(values), prop),
                o);

            return queryable.Where(expression);
        }

        public static IQueryable<T> WhereContainsList<T, TProperty>(
            this IQueryable<T> queryable,
            Type modelType,
            string propertyName,
            Type propertyType,
            IEnumerable<TProperty> list)
        {
            var values = list.Distinct().ToArray();
            if (!values.Any())
            {
                return queryable.Where(x => false);
            }

            // Each value is converted with Convert.ChangeType into an array of propertyType; a
            // value that cannot be converted throws.
            var typedValues = Array.CreateInstance(propertyType, values.Length);
            for (var i = 0; i < values.Length; i++)
            {
                var value = values[i];

                typedValues.SetValue(Convert.ChangeType(value, propertyType), i);
            }

            // The parameter is typed as modelType, so Expression.Lambda<Func<T, bool>> only
            // accepts it when modelType matches T.
            var o = Expression.Parameter(modelType, "o");
            var prop = Expression.Property(o, propertyName);

            var expression = Expression.Lambda<Func<T, bool>>(
                Expression.Call(
                    typeof(Enumerable), "Contains", new[] { propertyType }, Expression.Constant(typedValues), prop),
                o);

            return queryable.Where(expression);
        }

        public static IQueryable<T> WhereNotContains<T, TProperty>(
            this IQueryable<T> queryable,
            Expression<Func<T, TProperty>> property,
            IEnumerable<TProperty> list)
        {
            var values = list.Distinct().ToArray();
            if (!values.Any())
            {
                // An empty list excludes nothing and returns the query unchanged, the reverse of
                // WhereContains.
                return queryable;
            }

            var o = Expression.Parameter(typeof(T), "o");

            MemberInfo memberInfo;
            var castProperty = false;
            if (property.Body is MemberExpression memberExpression)
            {
                memberInfo = memberExpression.Member;
            }
            else
            {
                memberInfo = ((MemberExpression)((UnaryExpression)property.Body).Operand).Member;
                castProperty = true;
            }

            var propertyName = Expression.Property(o, memberInfo.Name).Member.Name;

            Expression prop = Expression.Property(o, propertyName);
            if (castProperty)
            {
                prop = Expression.Convert(prop, typeof(TProperty));
            }

            // Builds o => !values.Contains(o.Prop).
            var expression = Expression.Lambda<Func<T, bool>>(
                Expression.Not(
                    Expression.Call(
                        typeof(Enumerable), "Contains", new[] { typeof(TProperty) }, Expression.Constant(values), prop)), o);

            return queryable.Where(expression);
        }
    }
}
