/*
 * Reads search boost settings from the cached search boost repository and filters them by entity
 * type and query name with EqualsIgnoreCase. Separately, it maps field names to the casing
 * declared in NEST Text attributes. Every boost lookup opens a unit of work from the injected
 * factory and copies the cached boosts into a new list. The field-name maps are static: each
 * type's map is built once and shared by all instances under one lock.
 */
namespace Jalnotec.Search.ElasticsearchNext
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Repositories.Interfaces;

    using Nest;

    public class BoostHelper : IBoostHelper, IDependency
    {
        private const string FieldPrefix = "Field_";
        /// <summary>
        /// For each type, a case-insensitive map from the lowercased Text attribute name to the
        /// declared name; FixFieldCase fills it the first time a type is asked for.
        /// </summary>
        private static readonly Dictionary<Type, Dictionary<string, string>> FieldNames = new Dictionary<Type, Dictionary<string, string>>();
        private static readonly object FieldNamesLock = new object();

        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;

        public BoostHelper(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
        }

        [Obsolete("Unused. Will be removed in the future.")]
        protected virtual int MaximumScoreBoost
        {
            get
            {
                return 20;
            }
        }

        public string GetFieldPrefix()
        {
            return FieldPrefix;
        }
        public List<ISearchBoost> GetSearchBoosts(string entityType)
        {
            return this.GetCachedSearchBoostTable().Where(o => o.EntityType.EqualsIgnoreCase(entityType)).ToList();
        }

        public ISearchBoost GetSearchBoost(string entityType, string propertyName)
        {
            return this.GetCachedSearchBoostTable().FirstOrDefault(o => o.EntityType.EqualsIgnoreCase(entityType) && o.Query.EqualsIgnoreCase(propertyName));
        }

        public virtual float? GetBoostValue(string entityType, string query)
        {
            // SingleOrDefault returns null when nothing matches and throws when two rows share the
            // same entity type and query.
            var boost = this.GetCachedSearchBoostTable().SingleOrDefault(
                b => b.EntityType.EqualsIgnoreCase(entityType) && b.Query.EqualsIgnoreCase(query));
            if (boost != null)
            {
                decimal? boostValue = boost?.Value;
                // Converts the decimal boost to a float, e.g. 1.5 becomes 1.5f.
                return Convert.ToSingle(boostValue);
            }

            return null;
        }

        private List<ISearchBoost> GetCachedSearchBoostTable()
        {
            return this.UnitOfWorkFactory.GetUnitOfWork().GetTypedRepository<ISearchBoostRepository>().GetCachedSearchBoosts().ToList();
        }

        public string FixFieldCase(Type type, string field)
        {
            lock (FieldNamesLock)
            {
                // The check and the fill both run inside the lock, so two threads cannot build the
                // same type's map at the same time.
                if (!FieldNames.ContainsKey(type))
                {
                    var map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (var prop in type.GetProperties())
                    {
                        foreach (var propertyDef in prop.GetCustomAttributes(true))
                        {
                            if (propertyDef is TextAttribute textPropertyDef)
                            {
                                map.Add(textPropertyDef.Name.ToLower(), textPropertyDef.Name);
                            }
                        }
                    }

                    FieldNames[type] = map;
                }

                // Fields not in the map come back unchanged; because the map ignores case,
                // "PRODUCTNAME" returns "productName" when a property is marked Text with that
                // name.
                return FieldNames[type].ContainsKey(field) ? FieldNames[type][field] : field;
            }
        }
    }
}
