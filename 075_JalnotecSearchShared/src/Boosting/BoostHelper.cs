/*
 * Looks up search boosts by entity type and query, matching both case-insensitively, and maps
 * field names of any case back to the exact names declared by TextAttribute on a type's
 * properties. Every boost lookup fetches the repository's cached boosts through a new unit of work
 * from the injected factory and filters that list in memory. Field-name maps are built once per
 * type and kept in a static dictionary, so all instances share them under one lock.
 */
namespace Jalnotec.Search.Shared.Boosting
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Collections.Generic;
    using System.Reflection;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Repositories.Interfaces;

    using Jalnotec.Search.Shared.Field.Attributes;

    public class BoostHelper(IUnitOfWorkFactory unitOfWorkFactory) : IBoostHelper
    {
        private const string FieldPrefix = "Field_";

        /// <summary>
        /// Keyed by type; each inner map goes from an attribute name, in any case, to that name as
        /// declared.
        /// </summary>
        private static readonly Dictionary<Type, Dictionary<string, string>> FieldNames = [];
        private static readonly object FieldNamesLock = new();

        protected readonly IUnitOfWorkFactory UnitOfWorkFactory = unitOfWorkFactory;

        /// <inheritdoc />
        public string GetFieldPrefix()
        {
            return FieldPrefix;
        }

        /// <inheritdoc />
        public List<ISearchBoost> GetSearchBoosts(string entityType)
        {
            return this.GetCachedSearchBoostTable().Where(o => o.EntityType.EqualsIgnoreCase(entityType)).ToList();
        }

        /// <inheritdoc />
        public ISearchBoost GetSearchBoost(string entityType, string propertyName)
        {
            return this.GetCachedSearchBoostTable().FirstOrDefault(o => o.EntityType.EqualsIgnoreCase(entityType) && o.Query.EqualsIgnoreCase(propertyName));
        }

        /// <inheritdoc />
        public virtual float? GetBoostValue(string entityType, string query)
        {
            // SingleOrDefault throws if two boosts share the entity type and query. A missing
            // boost yields null.
            var boost = this.GetCachedSearchBoostTable().SingleOrDefault(b => b.EntityType.EqualsIgnoreCase(entityType) && b.Query.EqualsIgnoreCase(query));
            // Convert.ToSingle narrows the stored boost value to float, so values beyond float
            // precision are rounded.
            return boost == null ? (float?)null : Convert.ToSingle(boost.Value);
        }

        private List<ISearchBoost> GetCachedSearchBoostTable()
        {
            // Each call gets a unit of work from the factory and copies the repository's result
            // into a new list.
            return this.UnitOfWorkFactory.GetUnitOfWork().GetTypedRepository<ISearchBoostRepository>().GetCachedSearchBoosts().ToList();
        }

        /// <inheritdoc />
        public string FixFieldCase(Type type, string field)
        {
            lock (FieldNamesLock)
            {
                // A type's map is built on its first use only, and the lock keeps two threads from
                // building it at once.
                if (!FieldNames.ContainsKey(type))
                {
                    var map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (var propertyInfo in type.GetProperties())
                    {
                        foreach (var attribute in propertyInfo.GetCustomAttributes(true).OfType<TextAttribute>())
                        {
                            // Add throws if two properties declare the same name, ignoring case;
                            // the map is cached only once it is whole.
                            map.Add(attribute.Name.ToLower(), attribute.Name);
                        }
                    }

                    FieldNames[type] = map;
                }

                // The map ignores case, so for a property attributed with the name "ProductTitle",
                // the field "producttitle" returns "ProductTitle"; a field with no match is
                // returned unchanged.
                return FieldNames[type].ContainsKey(field) ? FieldNames[type][field] : field;
            }
        }
    }
}
