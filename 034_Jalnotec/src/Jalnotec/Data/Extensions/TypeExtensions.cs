/*
 * Finds a type's properties marked with NaturalKeyFieldAttribute, sorted by the attribute's Order,
 * and caches that array for each type.
 */
namespace Jalnotec.Data.Extensions
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using Jalnotec.Core.Interfaces.Data;

    public static class TypeExtensions
    {
        /// <summary>
        /// Concurrent, so lookups from many threads can share the cache.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, PropertyInfo[]> NaturalKeyCache =
            new ConcurrentDictionary<Type, PropertyInfo[]>();

        public static IEnumerable<PropertyInfo> NaturalKeys(this Type type)
        {
            // Sorts by Order: on AddressFieldBase, WebsiteId (0) then FieldName (1) gives
            // [WebsiteId, FieldName].
            return NaturalKeyCache.GetOrAdd(
                type,
                type.GetProperties()
                    .Where(pi => pi.GetCustomAttributes(typeof(NaturalKeyFieldAttribute), false).Any())
                    .OrderBy(pi => ((NaturalKeyFieldAttribute)pi.GetCustomAttributes(typeof(NaturalKeyFieldAttribute), false)[0]).Order)
                    .ToArray());
        }
    }
}
