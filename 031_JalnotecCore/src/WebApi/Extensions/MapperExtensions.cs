/*
 * Adds a chainable Ignore to AutoMapper mapping expressions: it marks the selected destination
 * member as ignored and returns the same expression for further calls.
 */
using System;
using System.Linq.Expressions;

namespace Jalnotec.Core.WebApi.Extensions
{
    public static class MapperExtensions
    {
        public static AutoMapper.IMappingExpression<TSource, TDestination> Ignore<TSource, TDestination>(
            this AutoMapper.IMappingExpression<TSource, TDestination> map, Expression<Func<TDestination, object>> selector)
        {
            map.ForMember(selector, config => config.Ignore());
            return map;
        }
    }
}
