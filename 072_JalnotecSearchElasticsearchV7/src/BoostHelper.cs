/*
 * Looks up configured search boosts by entity type and query, and maps field names to the casing
 * declared on Nest text attributes. Every boost lookup asks a new unit of work for the
 * repository's cached boost list and filters it in memory. Field-name maps are built once per type
 * by reflection. They are kept in a static dictionary shared by all instances, and every read and
 * write happens under one lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;
using Nest;

namespace Jalnotec.Search.ElasticsearchV7
{
    public class BoostHelper : IBoostHelper, IDependency
    {
        private const string FieldPrefix = "Field_";

        /// <summary>
        /// Holds one map per type, from a field name to its declared casing. Each inner map
        /// compares keys ignoring case.
        /// </summary>
        private static readonly Dictionary<Type, Dictionary<string, string>> FieldNames = new Dictionary<Type, Dictionary<string, string>>();

        private static readonly object FieldNamesLock = new object();

        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;

        public BoostHelper(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
        }

        [Obsolete("Unused. Will be removed in the future.")]
        protected virtual int MaximumScoreBoost => 20;

        public string GetFieldPrefix()
        {
            return FieldPrefix;
        }

        public List<ISearchBoost> GetSearchBoosts(string entityType)
        {
            // Entity types are compared ignoring case. When nothing matches, the result is an
            // empty list, not null.
            return this.GetCachedSearchBoostTable()
                .Where(o => o.EntityType.EqualsIgnoreCase(entityType))
                .ToList();
        }

        public ISearchBoost GetSearchBoost(string entityType, string propertyName)
        {
            return this.GetCachedSearchBoostTable()
                .FirstOrDefault(o => o.EntityType.EqualsIgnoreCase(entityType) && o.Query.EqualsIgnoreCase(propertyName));
        }

        public virtual float? GetBoostValue(string entityType, string query)
        {
            // SingleOrDefault throws if two rows match the same entity type and query, ignoring
            // case. GetSearchBoost instead returns the first match.
            var searchBoost = this.GetCachedSearchBoostTable()
                .SingleOrDefault(o => o.EntityType.EqualsIgnoreCase(entityType) && o.Query.EqualsIgnoreCase(query));

            if (searchBoost == null)
            {
                return null;
            }

            return Convert.ToSingle(searchBoost.Value);
        }

        private List<ISearchBoost> GetCachedSearchBoostTable()
        {
            // The result is copied into a new list, so callers can filter it without touching the
            // repository's cached sequence.
            return this.UnitOfWorkFactory.GetUnitOfWork()
                .GetTypedRepository<ISearchBoostRepository>()
                .GetCachedSearchBoosts()
                .ToList();
        }

        public string FixFieldCase(Type type, string field)
        {
            lock (FieldNamesLock)
            {
                if (!FieldNames.ContainsKey(type))
                {
                    // Keys ignore case, so a declared Name of "productTitle" lets
                    // FixFieldCase(type, "PRODUCTTITLE") return "productTitle".
                    var map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (PropertyInfo property in type.GetProperties())
                    {
                        foreach (var attribute in property.GetCustomAttributes(true))
                        {
                            if (attribute is TextAttribute textAttribute)
                            {
                                // Add throws if two attributes on a type share a name differing
                                // only in case; the map is cached only once it is whole.
                                map.Add(textAttribute.Name.ToLower(), textAttribute.Name);
                            }
                        }
                    }

                    FieldNames[type] = map;
                }

                // A field with no matching attribute is returned unchanged, keeping the casing the
                // caller gave.
                return FieldNames[type].ContainsKey(field) ? FieldNames[type][field] : field;
            }
        }
    }
}
