/*
 * Builds entity definitions from entity classes by reflection and saves them through the
 * definition repository. Execute(Type) turns the type's name into names and labels, then adds one
 * property definition for each public, non-indexer instance property. Execute(string, bool) looks
 * the name up in EntityDefinitionRepository.EntityTypes and saves the generated definition, unless
 * a saved one already exists and overwrite is false. Execute(bool) repeats this for every known
 * type. The repository is held lazily and is resolved only when saving; the repository in turn
 * takes this generator lazily.
 */
namespace Jalnotec.Admin.Services
{
    using System;
    using System.Collections;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Interfaces;

    /// <summary>
    /// Makes an entity's definition from its class: one property definition for each public
    /// property, every right granted, the audit fields view-only.
    /// </summary>
    public class EntityDefinitionGenerator : IEntityDefinitionGenerator
    {
        /// <summary>
        /// Resolved on first use in Execute(string, bool); Execute(Type) never touches it.
        /// </summary>
        private readonly Lazy<IEntityDefinitionRepository> entityDefinitionRepository;

        public EntityDefinitionGenerator(Lazy<IEntityDefinitionRepository> entityDefinitionRepository)
        {
            this.entityDefinitionRepository = entityDefinitionRepository;
        }

        public EntityDefinition Execute(Type entityType)
        {
            // IsArchivable is true when the type implements IArchivable<T> for any T, checked
            // through the generic type definition.
            var definition = new EntityDefinition
            {
                Name = entityType.Name,
                PluralizedName = Pluralize(entityType.Name),
                Label = ToLabel(entityType.Name),
                PluralizedLabel = ToLabel(Pluralize(entityType.Name)),
                EntityType = entityType.AssemblyQualifiedName,
                CanView = true,
                CanEdit = true,
                CanCreate = true,
                CanDelete = true,
                IsArchivable = entityType.GetInterfaces().Any(o => o.IsGenericType && o.GetGenericTypeDefinition() == typeof(IArchivable<>))
            };

            // Indexers are skipped because their GetIndexParameters is non-empty; a this[int]
            // indexer would otherwise appear as a property named "Item".
            foreach (var property in entityType.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(o => o.GetIndexParameters().Length == 0))
            {
                // String is excluded because it implements IEnumerable; for example, List<Order>
                // counts as a collection and is kept out of grids, while a string Name stays in
                // them.
                var isCollection = property.PropertyType != typeof(string) && typeof(IEnumerable).IsAssignableFrom(property.PropertyType);
                var isRestricted = PropertyDefinition.RestrictedProperties.Any(o => o.Equals(property.Name, StringComparison.OrdinalIgnoreCase));
                // CanEdit needs a public setter (GetSetMethod() without arguments finds only
                // public ones), a name outside RestrictedProperties, compared case-insensitively,
                // and a name other than Id. EntityPluralizedName takes the first generic argument,
                // so ICollection<Category> gives "Categories"; an array is not generic and gives
                // null.
                definition.Properties.Add(new PropertyDefinition
                {
                    Name = property.Name,
                    Label = ToLabel(property.Name),
                    PropertyType = property.PropertyType.AssemblyQualifiedName,
                    CanView = true,
                    CanEdit = property.GetSetMethod() != null && !isRestricted && property.Name != nameof(EntityBase.Id),
                    CanBeDisplayedInGrid = !isCollection,
                    IsRequired = property.GetCustomAttribute<RequiredAttribute>() != null,
                    NaturalKeySequence = property.GetCustomAttribute<NaturalKeyFieldAttribute>()?.Order,
                    EntityPluralizedName = isCollection && property.PropertyType.IsGenericType ? Pluralize(property.PropertyType.GetGenericArguments()[0].Name) : null
                });
            }

            return definition;
        }

        public void Execute(bool overwrite)
        {
            // Passes the type's name back through the name lookup; keys are type names, so each
            // type finds itself.
            foreach (var type in EntityDefinitionRepository.EntityTypes.Value.Values)
            {
                this.Execute(type.Name, overwrite);
            }
        }

        public void Execute(string entity, bool overwrite)
        {
            var repository = this.entityDefinitionRepository.Value;
            // Without overwrite, a saved file in either folder blocks regeneration.
            if (!overwrite && repository.GetLocation(entity) != JsonEntityLocation.NotFound)
            {
                return;
            }

            // An unknown name saves nothing and raises nothing.
            if (EntityDefinitionRepository.EntityTypes.Value.TryGetValue(entity, out var type))
            {
                repository.Save(this.Execute(type));
            }
        }

        internal static string Pluralize(string name)
        {
            // A consonant followed by a final y becomes "ies": "Category" gives "Categories", but
            // "Day" gives "Days" because a is a vowel. A lone "y" has no preceding character, so
            // it gives "ys".
            if (Regex.IsMatch(name, "[^aeiou]y$", RegexOptions.IgnoreCase))
            {
                return name.Substring(0, name.Length - 1) + "ies";
            }

            // "Box" gives "Boxes" and "Status" gives "Statuses"; anything else gets "s". Matching
            // ignores case.
            return Regex.IsMatch(name, "(s|x|z|ch|sh)$", RegexOptions.IgnoreCase) ? name + "es" : name + "s";
        }

        private static string ToLabel(string name)
        {
            // Inserts a space between a lowercase letter or digit and an uppercase letter, and
            // between an uppercase letter and an uppercase-then-lowercase pair. "ErpNumber" gives
            // "Erp Number", "HTMLPage" gives "HTML Page", and "Address2Line" gives "Address2
            // Line".
            return Regex.Replace(name, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
        }
    }
}
